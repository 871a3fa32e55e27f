/*
 * On start, a coroutine downloads the numbered .ogg clip for the current vocabulary entry from
 * Store_src.dirAudio and waits for it. It then plays the clip on this object's AudioSource and
 * destroys the GameObject found as "audioPlayer" once the clip's length has passed.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class srcAudioLoad : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject AudioVoc;

    public virtual void Start()
    {
        StartCoroutine(this.startVocAudio());
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator startVocAudio()
    {
        // actVocInt counts from zero but file names count from one and use two digits: index 0
        // gives "01.ogg" and index 9 gives "10.ogg".
        string vocNumber = (Store_src.actVocInt + 1).ToString();
        if (Store_src.actVocInt + 1 <= 9)
        {
            vocNumber = "0" + vocNumber;
        }
        UnityEngine.WWW www = new UnityEngine.WWW(Store_src.dirAudio + vocNumber + ".ogg");
        yield return www;
        UnityEngine.AudioClip clip = www.GetAudioClip(false);
        AudioVoc = UnityEngine.GameObject.Find("audioPlayer");
        ((UnityEngine.AudioSource) AudioVoc.GetComponent(typeof(UnityEngine.AudioSource))).clip = clip;
        this.audio.clip = clip;
        this.audio.Play();
        UnityEngine.Object.Destroy(AudioVoc, this.audio.clip.length);
        yield break;
    }

    public virtual void Main()
    {
    }
}
