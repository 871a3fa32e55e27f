/// <summary>
/// Plays targetRoot's default animation when something named "coconut" collides with this object;
/// Update and Main are empty.
/// </summary>
[System.Serializable, UnityEngine.RequireComponent(typeof(UnityEngine.GameObject))] public class HitSchildkroete : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject targetRoot;
    
    public virtual void Update()
    {
    }
    
    public virtual void OnCollisionEnter(UnityEngine.Collision theObject)
    {
        // The name comparison is exact and case-sensitive, so a spawned copy named
        // "coconut(Clone)" does not match.
        if (theObject.gameObject.name == "coconut") 
        {
            // targetRoot must be assigned in the Inspector and carry an Animation component.
            targetRoot.animation.Play();
        }
    }
    
    public virtual void Main()
    {
    }
    
}
