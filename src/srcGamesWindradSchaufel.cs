/*
 * On any collision while a game is running, plays wowSound through targetRoot's AudioSource and
 * adds four to Store_src.cocosCount. It does not check what hit it.
 */
using System;

[Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class srcGamesWindradSchaufel : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject targetRoot;
    public UnityEngine.AudioClip wowSound;

    public virtual void OnCollisionEnter(UnityEngine.Collision theObject)
    {
        if (Store_src.playingGame)
        {
            this.targetRoot.audio.PlayOneShot(this.wowSound);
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
