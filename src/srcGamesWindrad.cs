using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class srcGamesWindrad : UnityEngine.MonoBehaviour
{
    #pragma warning disable
    public UnityEngine.GUIStyle myLernweltGUI;
    private string contentHUD;
    private bool playInitialized;
    private int startPoints;
    private bool bigView;
    private bool gameOver;
    private UnityEngine.Animation anim;
    public bool windradPlays;
    #pragma warning restore

    public srcGamesWindrad()
    {
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        // Starts only if the windmill is idle, not finished, a door remains open, and the player
        // entered.
        if (!windradPlays && contentHUD != "x" && Store_src.finishedGames < Store_src.openDoors && ((UnityEngine.Object) other.gameObject).name == "First Person Controller")
        {
            windradPlays = true;
            Store_src.playingGame = true;
            if (!this.playInitialized)
            {
                startPoints = Store_src.cocosThrowCount;
                playInitialized = true;
            }
            // The rotation loops until the player leaves or five throws are used.
            this.anim.wrapMode = UnityEngine.WrapMode.Loop;
            this.anim.Play();
            bigView = true;
            Gameflow.setInfofield(lang_src.infoWindrad);
        }
    }

    /// <summary>
    /// Runs as a coroutine so the animation can be stopped after a delay.
    /// </summary>
    public virtual IEnumerator OnTriggerExit(UnityEngine.Collider other)
    {
        bool condition = true;
        if (windradPlays == condition && contentHUD != "x" && ((UnityEngine.Object) other.gameObject).name == "First Person Controller")
        {
            bigView = false;
            windradPlays = false;
            Store_src.playingGame = false;
            // The wait is the clip length minus twice the normalized time; with a 4-second clip at
            // normalized time 0.5 it waits 3 seconds.
            yield return new UnityEngine.WaitForSeconds(((this.anim.clip.length - this.anim["WindradRotation"].normalizedTime * 2)));
            this.anim.Stop("WindradRotation");
            Gameflow.setInfofield(string.Empty);
        }
    }

    public virtual void OnGUI()
    {
        if (bigView)
        {
            // Remaining throws are five minus those since start; zero or negative is shown as "x".
            contentHUD = RuntimeServices.op_Addition(string.Empty, ((Store_src.cocosThrowCount - startPoints) * -1 + 5));
            if (contentHUD == "0" || contentHUD.Contains("-"))
            {
                contentHUD = "x";
            }
            float num;
            UnityEngine.Color color;
            num = 0.5f;
            color = UnityEngine.GUI.color;
            color.a = num;
            UnityEngine.GUI.color = color;
            myLernweltGUI.fontSize = 60;
            myLernweltGUI.alignment = UnityEngine.TextAnchor.MiddleCenter;
            float x;
            float y;
            int width;
            int height;
            UnityEngine.Rect rect;
            x = UnityEngine.Screen.width / 2 - 420;
            y = UnityEngine.Screen.height / 2;
            width = 800;
            height = 180;
            rect = new UnityEngine.Rect(x, y, width, height);
            UnityEngine.GUI.Label(rect, contentHUD, myLernweltGUI);
            float num2;
            UnityEngine.Color color2;
            num2 = 1f;
            color2 = UnityEngine.GUI.color;
            color2.a = num2;
            UnityEngine.GUI.color = color2;
        }
    }

    public virtual void Update()
    {
        bool condition = true;
        // After the fifth throw the game is marked finished at once, and the rotation stops two
        // seconds later.
        if (windradPlays == condition && Store_src.cocosThrowCount >= startPoints + 5 && !gameOver)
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
        // The animation is looked up from the children here; the trigger handlers rely on it being
        // set.
        this.anim = (UnityEngine.Animation) this.gameObject.GetComponentInChildren(typeof(UnityEngine.Animation));
    }
}
