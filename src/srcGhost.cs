/*
 * Every collision plays a hit sound and emits a particle burst at the first contact point, rotated
 * so the effect's down axis lines up with the contact normal. Only a coconut that hits while
 * targetRoot's TextMesh text equals Store_src.actVoc sets cocosHit. With audio switched on, it
 * also spawns an object carrying srcAudioLoad, which plays the word.
 */
using System;

[Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class srcGhost : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject targetRoot;
    public UnityEngine.AudioClip hitSound;
    public UnityEngine.Transform explosionPrefab;

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(UnityEngine.Collision theObject)
    {
        if (theObject.gameObject.name == "coconut" && ((UnityEngine.TextMesh) this.targetRoot.GetComponent(typeof(UnityEngine.TextMesh))).text == Store_src.actVoc)
        {
            Store_src.cocosHit = true;
            if (Store_src.audioActiv)
            {
                // The name must be "audioPlayer", because srcAudioLoad finds this object by that
                // name to set its clip and destroy it.
                UnityEngine.GameObject audioPlayer = new UnityEngine.GameObject("audioPlayer");
                audioPlayer.AddComponent("AudioSource");
                audioPlayer.AddComponent("srcAudioLoad");
            }
        }
        this.audio.PlayOneShot(this.hitSound);
        UnityEngine.ContactPoint contact = theObject.contacts[0];
        UnityEngine.Quaternion rotation = UnityEngine.Quaternion.FromToRotation(UnityEngine.Vector3.down, contact.normal);
        UnityEngine.Transform explosion = (UnityEngine.Transform) UnityEngine.Object.Instantiate(this.explosionPrefab, contact.point, rotation);
        explosion.particleEmitter.Emit(1);
    }

    public virtual void Main()
    {
    }
}
