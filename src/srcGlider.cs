/// <summary>
/// Attaches the "Glider" object to the player when the First Person Controller enters this trigger,
/// turns off CharacterMotor control and switches FPSFly into glider mode. Pressing Space while
/// attached detaches the glider and sets jump. From then on, every frame the glider drifts away,
/// player control is restored and destroyGlider is queued for 15 seconds later. The static fields
/// carry this state between frames. destroyGlider removes this script's own object, and it also
/// runs as soon as Store_src.wo.y is 6 or less.
/// </summary>
[System.Serializable]
public class srcGlider : UnityEngine.MonoBehaviour
{
    [System.NonSerialized]
    public static UnityEngine.GameObject FPCparent;
    [System.NonSerialized]
    public static UnityEngine.GameObject Glider;
    [System.NonSerialized]
    public static bool withGlider;
    [System.NonSerialized]
    public static object FPSGliderOn;
    [System.NonSerialized]
    public static bool jump;

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.name == "First Person Controller")
        {
            FPCparent = UnityEngine.GameObject.Find("First Person Controller");
            FPCparent.GetComponent<CharacterMotor>().canControl = false;
            FPSFly.FPSwithGlider = true;
            FPCparent.GetComponent<FPSFly>().countSinceStart = 0;
            FPSFly.grounded = false;
            Glider = UnityEngine.GameObject.Find("Glider");
            Glider.transform.parent = other.transform;
            withGlider = true;
            jump = false;
        }
    }

    public virtual void OnGUI()
    {
        if (withGlider)
        {
            Gameflow.debuginfo = lang_src.gliderLoesen;
        }
    }

    public virtual void Update()
    {
        if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Space) && withGlider)
        {
            Glider = UnityEngine.GameObject.Find("Glider");
            Glider.transform.parent = null;
            jump = true;
            withGlider = false;
            Gameflow.setInfofield(lang_src.einfuehrungEnde);
        }
        if (jump)
        {
            // Moves the glider in local space by (-1, -40, -40) units per second. This block runs
            // every frame while jump stays true, so Invoke queues a new delayed call each frame.
            Glider.transform.Translate(-1 * UnityEngine.Time.deltaTime, -40 * UnityEngine.Time.deltaTime, -40 * UnityEngine.Time.deltaTime);
            FPCparent = UnityEngine.GameObject.Find("First Person Controller");
            FPCparent.GetComponent<CharacterMotor>().canControl = true;
            FPSFly.FPSwithGlider = false;
            this.Invoke("destroyGlider", 15);
        }
        if (Store_src.wo.y <= 6)
        {
            this.destroyGlider();
        }
    }

    public virtual void destroyGlider()
    {
        UnityEngine.Object.Destroy(this.gameObject, 0);
    }

    public virtual void Main()
    {
    }
}
