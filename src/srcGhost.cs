using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class srcGhost : UnityEngine.MonoBehaviour
{
    #pragma warning disable
    public UnityEngine.GameObject targetRoot;
    public UnityEngine.AudioClip hitSound;
    public UnityEngine.Transform explosionPrefab;
    #pragma warning restore

    public srcGhost()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(UnityEngine.Collision theObject)
    {
        UnityEngine.GameObject audioPlayer;
        // Only a coconut hitting the target whose label matches the current word counts as correct
        // and plays the word.
        if (((UnityEngine.Object) theObject.gameObject).name == "coconut" && ((UnityEngine.TextMesh) this.targetRoot.GetComponent(typeof(UnityEngine.TextMesh))).text == Store_src.actVoc)
        {
            Store_src.cocosHit = true;
            if (Store_src.audioActiv)
            {
                audioPlayer = null;
                // The object must be named "audioPlayer" because srcAudioLoad finds it by that
                // name.
                audioPlayer = new UnityEngine.GameObject("audioPlayer");
                audioPlayer.AddComponent("AudioSource");
                audioPlayer.AddComponent("srcAudioLoad");
            }
        }
        // The hit sound and explosion happen on every collision, including wrong words and objects
        // that are not coconuts.
        this.audio.PlayOneShot(this.hitSound);
        UnityEngine.ContactPoint contact;
        UnityEngine.Quaternion rotation;
        UnityEngine.Vector3 pos;
        UnityEngine.Transform explosion;
        // Uses the first contact point; the explosion is rotated so its down axis follows the
        // contact normal.
        contact = theObject.contacts[0];
        rotation = UnityEngine.Quaternion.FromToRotation(UnityEngine.Vector3.down, contact.normal);
        pos = contact.point;
        explosion = (UnityEngine.Transform) UnityEngine.Object.Instantiate(this.explosionPrefab, pos, rotation);
        explosion.particleEmitter.Emit(1);
    }

    public virtual void Main()
    {
    }
}
