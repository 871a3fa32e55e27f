/*
 * Tracks a five-throw round for the player standing in this trigger zone. The shared
 * Store_src.playingGame flag acts as the lock, so a round starts only when no other game is
 * running. Entering records the throw baseline once and shows the zone's info text, and OnGUI
 * shows the throws left. After five throws, Update clears the info text, and a coroutine first
 * hides the counter, then much later releases the lock and marks the current door's game finished.
 */
using System;
using System.Collections;

[Serializable]
public class srcGamesRinnen : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUIStyle myLernweltGUI;
    public UnityEngine.GameObject targetRoot;
    public string contentHUD;
    private bool playInitialized;
    private int startPoints;
    private bool bigView;
    private bool gameOver;

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (!Store_src.playingGame && contentHUD != "x" && Store_src.finishedGames < Store_src.openDoors && other.gameObject.name == "First Person Controller")
        {
            Store_src.playingGame = true;
            if (!this.playInitialized)
            {
                // The baseline is taken only on the first entry, so leaving and returning keeps
                // counting toward the same five throws.
                startPoints = Store_src.cocosThrowCount;
                playInitialized = true;
            }
            bigView = true;
            Gameflow.setInfofield(lang_src.infoRinnen);
        }
    }

    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        if (Store_src.playingGame && contentHUD != "x" && other.gameObject.name == "First Person Controller")
        {
            bigView = false;
            Store_src.playingGame = false;
            Gameflow.setInfofield(string.Empty);
        }
    }

    public virtual void OnGUI()
    {
        if (bigView)
        {
            // Throws left equal 5 - (count - startPoints). For example, startPoints 3 and count 8
            // give "0", which is shown as "x".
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
        // Counts only while the player is in this game's zone; gameOver makes it fire once, even
        // when OnGUI has already shown "x".
        if (bigView && Store_src.cocosThrowCount >= this.startPoints + 5 && !gameOver)
        {
            gameOver = true;
            contentHUD = "x";
            Gameflow.setInfofield(string.Empty);
            StartCoroutine(this.CloseFlipperForever());
        }
    }

    private IEnumerator CloseFlipperForever()
    {
        yield return new UnityEngine.WaitForSeconds(5);
        bigView = false;
        // playingGame stays true for another 40 seconds, so no game that checks this flag can
        // start in that time.
        yield return new UnityEngine.WaitForSeconds(40);
        Store_src.playingGame = false;
        Store_src.finishedGames = Store_src.openDoors;
        yield break;
    }

    public virtual void Main()
    {
    }
}
