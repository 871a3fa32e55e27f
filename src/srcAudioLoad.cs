using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class srcAudioLoad : UnityEngine.MonoBehaviour
{
    #pragma warning disable
    public UnityEngine.GameObject AudioVoc;
    #pragma warning restore

    public srcAudioLoad()
    {
    }

    public virtual void Start()
    {
        StartCoroutine(this.startVocAudio());
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator startVocAudio()
    {
        // The file name is the current vocabulary index plus one, zero-padded to two digits: index
        // 0 gives "01.ogg", index 9 gives "10.ogg".
        string vocNumber = (Store_src.actVocInt + 1).ToString();
        int vocNumberInt = Store_src.actVocInt + 1;
        if (vocNumberInt <= 9)
        {
            vocNumber = RuntimeServices.op_Addition("0", vocNumber);
        }
        UnityEngine.WWW www;
        www = new UnityEngine.WWW(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Store_src.dirAudio, vocNumber), ".ogg"));
        // Waits until the download finishes before the clip is read.
        yield return www;
        UnityEngine.AudioClip clip;
        clip = www.GetAudioClip(false);
        // Finds the object named "audioPlayer" that the hit handlers create; it must exist or the
        // next line throws.
        AudioVoc = UnityEngine.GameObject.Find("audioPlayer");
        ((UnityEngine.AudioSource) AudioVoc.GetComponent(typeof(UnityEngine.AudioSource))).clip = clip;
        this.audio.clip = clip;
        this.audio.Play();
        // Destroys the player object once the clip has finished, so each correct hit leaves no
        // object behind.
        UnityEngine.Object.Destroy(AudioVoc, this.audio.clip.length);
        yield break;
    }

    public virtual void Main()
    {
    }
}
