using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class srcGlider : UnityEngine.MonoBehaviour
{
    #pragma warning disable
    [System.NonSerialized]
    public static object FPCparent;
    [System.NonSerialized]
    public static object Glider;
    [System.NonSerialized]
    public static bool withGlider;
    [System.NonSerialized]
    public static object FPSGliderOn;
    private object characterMotorCanControl;
    [System.NonSerialized]
    public static bool jump;
    #pragma warning restore

    public srcGlider()
    {
    }

    static srcGlider()
    {
    }

    /// <summary>
    /// Entering with the player attaches the glider to the player and takes movement control away
    /// from the character.
    /// </summary>
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (((UnityEngine.Object) other).name == "First Person Controller")
        {
            FPCparent = UnityEngine.GameObject.Find("First Person Controller");
            this.characterMotorCanControl = UnityRuntimeServices.GetProperty(RuntimeServices.Invoke(FPCparent, "GetComponent", new object[]{"CharacterMotor"}), "canControl");
            // canControl is switched off so the glider, not the character motor, moves the player.
            RuntimeServices.SetProperty(RuntimeServices.Invoke(FPCparent, "GetComponent", new object[]{"CharacterMotor"}), "canControl", false);
            RuntimeServices.SetProperty(RuntimeServices.Invoke(FPCparent, "GetComponent", new object[]{"FPSFly"}), "FPSwithGlider", true);
            RuntimeServices.SetProperty(RuntimeServices.Invoke(FPCparent, "GetComponent", new object[]{"FPSFly"}), "countSinceStart", 0);
            RuntimeServices.SetProperty(RuntimeServices.Invoke(FPCparent, "GetComponent", new object[]{"FPSFly"}), "grounded", false);
            Glider = UnityEngine.GameObject.Find("Glider");
            UnityEngine.Transform transform2;
            object transform;
            transform2 = other.transform;
            transform = UnityRuntimeServices.GetProperty(Glider, "transform");
            // Parenting the glider to the player makes it follow the player until released.
            RuntimeServices.SetProperty(transform, "parent", transform2);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(Glider, "transform", transform)});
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
        // Space releases the glider: it is unparented, and jump starts the falling motion.
        if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Space) && withGlider)
        {
            Glider = UnityEngine.GameObject.Find("Glider");
            UnityEngine.Transform transform2;
            object transform;
            transform2 = null;
            transform = UnityRuntimeServices.GetProperty(Glider, "transform");
            RuntimeServices.SetProperty(transform, "parent", transform2);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(Glider, "transform", transform)});
            jump = true;
            withGlider = false;
            Gameflow.setInfofield(lang_src.einfuehrungEnde);
        }
        // While jump is set, this runs every frame: the glider moves down and away, the player
        // regains control, and destruction is scheduled again each frame.
        if (jump)
        {
            UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(Glider, "transform"), "Translate", new object[]{-1 * UnityEngine.Time.deltaTime, -40 * UnityEngine.Time.deltaTime, -40 * UnityEngine.Time.deltaTime}, typeof(UnityEngine.MonoBehaviour));
            FPCparent = UnityEngine.GameObject.Find("First Person Controller");
            this.characterMotorCanControl = UnityRuntimeServices.GetProperty(RuntimeServices.Invoke(FPCparent, "GetComponent", new object[]{"CharacterMotor"}), "canControl");
            RuntimeServices.SetProperty(RuntimeServices.Invoke(FPCparent, "GetComponent", new object[]{"CharacterMotor"}), "canControl", true);
            RuntimeServices.SetProperty(RuntimeServices.Invoke(FPCparent, "GetComponent", new object[]{"FPSFly"}), "FPSwithGlider", false);
            // Destroys the glider fifteen seconds after the call.
            this.Invoke("destroyGlider", 15);
        }
        // Destroys the glider once the tracked y value is 6 or less.
        if (!(Store_src.wo.y > 6))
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
