/*
 * Runs a five-throw game behind a flipper. When the First Person Controller enters the trigger
 * while no round is active and the open door's game is unfinished, the flipper opens, the throw
 * baseline is recorded once and the shared playingGame flag is set. OnGUI shows how many throws
 * are left. After five throws, Update starts a coroutine that closes the flipper for good and
 * marks the current door's game finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class srcFlipper : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUIStyle myLernweltGUI;
    public UnityEngine.GameObject targetRoot;
    public UnityEngine.AudioClip resetSound;
    public bool gamePlays;
    private string contentHUD;
    private bool playInitialized;
    /// <summary>
    /// Holds Store_src.cocosThrowCount from the player's first entry. It is kept across re-entries,
    /// so leaving and coming back does not reset the five throws.
    /// </summary>
    private int startPoints;
    private bool bigView;
    private bool gameOver;
    private UnityEngine.Animation anim;

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        // A contentHUD of "x" marks the game as used up. The finishedGames < openDoors check lets
        // the game start only while the current door's game is unfinished.
        if (!this.gamePlays && contentHUD != "x" && Store_src.finishedGames < Store_src.openDoors && other.gameObject.name == "First Person Controller")
        {
            this.audio.PlayOneShot(this.resetSound);
            this.animation.Play("FlipperOpen");
            if (!this.playInitialized)
            {
                startPoints = Store_src.cocosThrowCount;
                playInitialized = true;
            }
            gamePlays = true;
            Store_src.playingGame = true;
            bigView = true;
            Gameflow.setInfofield(lang_src.infoFlipper);
        }
    }

    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        if (this.gamePlays && contentHUD != "x" && other.gameObject.name == "First Person Controller")
        {
            this.audio.PlayOneShot(this.resetSound);
            this.animation.Play("FlipperClose");
            bigView = false;
            gamePlays = false;
            Store_src.playingGame = false;
            Gameflow.setInfofield(string.Empty);
        }
    }

    public virtual void OnGUI()
    {
        if (bigView)
        {
            // Throws left equal 5 - (count - startPoints). For example, startPoints 12 and count
            // 14 give "3". Zero or a negative value becomes "x", which also stops the enter and
            // exit handlers from reacting.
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
        // Fires once when five throws have been used; gameOver stops it from starting the
        // coroutine again, even when OnGUI has already shown "x".
        if (this.gamePlays && Store_src.cocosThrowCount >= this.startPoints + 5 && !gameOver)
        {
            gameOver = true;
            contentHUD = "x";
            StartCoroutine(this.CloseFlipperForever());
        }
    }

    private IEnumerator CloseFlipperForever()
    {
        yield return new UnityEngine.WaitForSeconds(2);
        this.audio.PlayOneShot(this.resetSound);
        this.animation.Play("FlipperClose");
        yield return new UnityEngine.WaitForSeconds(5);
        gamePlays = false;
        Store_src.playingGame = false;
        // Setting finishedGames equal to openDoors makes the entry check fail until openDoors
        // increases.
        Store_src.finishedGames = Store_src.openDoors;
        bigView = false;
        Gameflow.setInfofield(string.Empty);
        yield break;
    }

    public virtual void Main()
    {
    }
}
