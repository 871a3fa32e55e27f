/*
 * Plays targetRoot's default animation whenever anything enters the trigger. Only while a game is
 * running does it also play openSound and add four to Store_src.cocosCount.
 */
using System;

[Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class srcFlipperTor : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject targetRoot;
    public UnityEngine.AudioClip openSound;

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        this.targetRoot.animation.Play();
        if (Store_src.playingGame)
        {
            this.audio.PlayOneShot(this.openSound);
            Store_src.cocosCount += 4;
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
