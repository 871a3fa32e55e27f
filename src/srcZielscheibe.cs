/*
 * A coconut that strikes this target while it is not down plays a hit sound. If targetRoot's
 * TextMesh text equals Store_src.actVoc, the hit sets cocosHit, plays "Zdown" on the parent,
 * spawns the word's audio player when audio is on, and keeps the target down. Update counts time
 * while the target is down, and after more than three seconds it plays the reset sound and
 * "Zreset" and accepts hits again.
 */
using System;

[Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class srcZielscheibe : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject targetRoot;
    public UnityEngine.GameObject targetParent;
    public UnityEngine.AudioClip hitSound;
    public UnityEngine.AudioClip resetSound;
    private bool beenHit;
    private float timer;

    public virtual void OnCollisionEnter(UnityEngine.Collision theObject)
    {
        if (theObject.gameObject.name == "coconut" && !beenHit)
        {
            this.audio.PlayOneShot(this.hitSound);
            if (((UnityEngine.TextMesh) this.targetRoot.GetComponent(typeof(UnityEngine.TextMesh))).text == Store_src.actVoc)
            {
                Store_src.cocosHit = true;
                this.targetParent.animation.Play("Zdown");
                // beenHit blocks further hit sounds until the reset. Hits on the wrong word never
                // set it, so they can repeat freely.
                this.beenHit = true;
                if (Store_src.audioActiv)
                {
                    UnityEngine.GameObject audioPlayer = new UnityEngine.GameObject("audioPlayer");
                    audioPlayer.AddComponent("AudioSource");
                    audioPlayer.AddComponent("srcAudioLoad");
                }
            }
        }
    }

    public virtual void Update()
    {
        if (beenHit)
        {
            timer += UnityEngine.Time.deltaTime;
        }
        if (timer > 3 && beenHit)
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
