using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class srcZielscheibe : UnityEngine.MonoBehaviour
{
    #pragma warning disable
    public UnityEngine.GameObject targetRoot;
    public UnityEngine.GameObject targetParent;
    public UnityEngine.AudioClip hitSound;
    public UnityEngine.AudioClip resetSound;
    private bool beenHit;
    private float timer;
    #pragma warning restore

    public srcZielscheibe()
    {
    }

    /// <summary>
    /// Reacts only to coconuts and ignores further hits while the target is down.
    /// </summary>
    public virtual void OnCollisionEnter(UnityEngine.Collision theObject)
    {
        if (((UnityEngine.Object) theObject.gameObject).name == "coconut" && !beenHit)
        {
            this.audio.PlayOneShot(this.hitSound);
            // Only a match with the current word counts as a correct hit and knocks the target
            // down.
            if (((UnityEngine.TextMesh) this.targetRoot.GetComponent(typeof(UnityEngine.TextMesh))).text == Store_src.actVoc)
            {
                Store_src.cocosHit = true;
                this.targetParent.animation.Play("Zdown");
                this.beenHit = true;
                if (Store_src.audioActiv)
                {
                    UnityEngine.GameObject audioPlayer;
                    audioPlayer = null;
                    // Named "audioPlayer" so srcAudioLoad can find it by name.
                    audioPlayer = new UnityEngine.GameObject("audioPlayer");
                    audioPlayer.AddComponent("AudioSource");
                    audioPlayer.AddComponent("srcAudioLoad");
                }
            }
        }
    }

    public virtual void Update()
    {
        bool condition = true;
        if (beenHit)
        {
            timer += UnityEngine.Time.deltaTime;
        }
        // Three seconds after a correct hit the target resets and can be hit again.
        if (!(timer <= 3) && beenHit == condition)
        {
            this.audio.PlayOneShot(this.resetSound);
            this.targetParent.animation.Play("Zreset");
            beenHit = false;
            timer = 0;
        }
    }

    public virtual void Main()
    {
    }
}
