using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class srcFlipperTor : UnityEngine.MonoBehaviour
{
    #pragma warning disable
    public UnityEngine.GameObject targetRoot;
    public UnityEngine.AudioClip openSound;
    #pragma warning restore

    public srcFlipperTor()
    {
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        bool condition = true;
        // The animation plays on every trigger entry; points are added only while a mini-game is
        // running.
        this.targetRoot.animation.Play();
        if (Store_src.playingGame == condition)
        {
            this.audio.PlayOneShot(this.openSound);
            // Each pass through the gate during a game adds four coconuts.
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
