/*
 * Runs a five-throw wind-wheel round. Entering the trigger loops the child Animation, records the
 * throw baseline once and sets the shared playing flag. Leaving clears the flags at once and stops
 * the rotation after a computed wait. OnGUI shows the throws left, and Update ends the round after
 * five throws, marks the door's game finished and stops the rotation two seconds later.
 */
using System;
using System.Collections;

[Serializable]
public class srcGamesWindrad : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUIStyle myLernweltGUI;
    private string contentHUD;
    private bool playInitialized;
    private int startPoints;
    private bool bigView;
    private bool gameOver;
    /// <summary>
    /// Assigned only in Main. The trigger handlers and StopWindrad dereference it, so Main must run
    /// before the player enters.
    /// </summary>
    private UnityEngine.Animation anim;
    public bool windradPlays;

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (!windradPlays && contentHUD != "x" && Store_src.finishedGames < Store_src.openDoors && other.gameObject.name == "First Person Controller")
        {
            windradPlays = true;
            Store_src.playingGame = true;
            if (!this.playInitialized)
            {
                startPoints = Store_src.cocosThrowCount;
                playInitialized = true;
            }
            this.anim.wrapMode = UnityEngine.WrapMode.Loop;
            this.anim.Play();
            bigView = true;
            Gameflow.setInfofield(lang_src.infoWindrad);
        }
    }

    /// <summary>
    /// Returns IEnumerator so Unity runs it as a coroutine, which lets it wait before stopping the
    /// rotation.
    /// </summary>
    public virtual IEnumerator OnTriggerExit(UnityEngine.Collider other)
    {
        if (windradPlays && contentHUD != "x" && other.gameObject.name == "First Person Controller")
        {
            bigView = false;
            windradPlays = false;
            Store_src.playingGame = false;
            // Waits the clip length minus twice the normalized time. For example, a 4 s clip at
            // normalizedTime 0.5 waits 3 s. In Loop mode normalizedTime keeps growing past 1, so
            // the wait can drop to zero or below.
            yield return new UnityEngine.WaitForSeconds(((this.anim.clip.length - this.anim["WindradRotation"].normalizedTime * 2)));
            this.anim.Stop("WindradRotation");
            Gameflow.setInfofield(string.Empty);
        }
    }

    public virtual void OnGUI()
    {
        if (bigView)
        {
            contentHUD = string.Empty + ((Store_src.cocosThrowCount - startPoints) * -1 + 5);
            if (contentHUD == "0" || contentHUD.Contains("-"))
            {
                contentHUD = "x";
            }
            UnityEngine.Color color = UnityEngine.GUI.color;
            color.a = 0.5f;
            UnityEngine.GUI.color = color;
            myLernweltGUI.fontSize = 60;
            myLernweltGUI.alignment = UnityEngine.TextAnchor.MiddleCenter;
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 420, UnityEngine.Screen.height / 2, 800, 180), contentHUD, myLernweltGUI);
            color = UnityEngine.GUI.color;
            color.a = 1f;
            UnityEngine.GUI.color = color;
        }
    }

    public virtual void Update()
    {
        // Unlike the exit path, ending the round here releases playingGame and finishes the door
        // right away. Only stopping the rotation is delayed.
        if (windradPlays && Store_src.cocosThrowCount >= startPoints + 5 && !gameOver)
        {
            gameOver = true;
            contentHUD = "x";
            Store_src.playingGame = false;
            Store_src.finishedGames = Store_src.openDoors;
            StartCoroutine(this.StopWindrad());
            bigView = false;
        }
    }

    public virtual IEnumerator StopWindrad()
    {
        yield return new UnityEngine.WaitForSeconds(2);
        this.anim.Stop("WindradRotation");
        Gameflow.setInfofield(string.Empty);
        yield break;
    }

    public virtual void Main()
    {
        this.anim = (UnityEngine.Animation) this.gameObject.GetComponentInChildren(typeof(UnityEngine.Animation));
    }
}
