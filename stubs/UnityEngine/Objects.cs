// Stand-in for the Unity engine's objects and components: a plain object model with messages sent by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Objects are plain classes: a GameObject owns a list of components that starts with its
	/// Transform, and messages reach behaviours through the engine by reflection. Unlike Unity, ==
	/// is not overridden, so a destroyed object never compares equal to null.
	/// </summary>
	public class Object
	{
		string objectName = "";
		public virtual string name { get => objectName; set => objectName = value; }

		public static void Destroy(Object obj, float t = 0) => Engine.ScheduleDestroy(obj, t);
		public static void DontDestroyOnLoad(Object obj) => Engine.Keep(obj);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation);
		/// <summary>
		/// Gives only the name; Unity's ToString also adds the type in parentheses.
		/// </summary>
		public override string ToString() => name;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene, kept, destroyed;
		public Transform transform { get; }

		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if (inScene) Engine.Register(this);
		}

		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();

		public static GameObject Find(string name) => Engine.Find(name);

		public Component AddComponent(Type type) => Engine.Add(this, type);
		public Component AddComponent(string typeName) => AddComponent(Engine.TypeByName(typeName));

		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c));
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(string typeName) => components.FirstOrDefault(c => c.GetType().Name == typeName);
		public Component GetComponentInChildren(Type type)
		{
			Component own = GetComponent(type);
			if (own != null) return own;
			foreach (Transform child in transform.children)
			{
				Component found = child.gameObject.GetComponentInChildren(type);
				if (found != null) return found;
			}
			return null;
		}
		public IEnumerable<Component> Components => components.ToArray();

		public void SendMessage(string methodName, object value = null) => Engine.Send(this, methodName, value);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.audio;
		public Animation animation => gameObject.animation;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Collider collider => gameObject.collider;
		public ParticleEmitter particleEmitter => gameObject.particleEmitter;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
		internal Component CloneFor(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// Positions are world positions stored as given; setting a parent neither moves the child
		/// nor carries it along, unlike Unity.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
		public Transform root => parent == null ? this : parent.root;
		public Vector3 forward => rotation.Rotate(Vector3.forward);
		public Vector3 TransformDirection(Vector3 direction) => rotation.Rotate(direction);
		public void Translate(float x, float y, float z) => position = position + rotation.Rotate(new Vector3(x, y, z));
		public void LookAt(Transform target) => LookAt(target.position);
		/// <summary>
		/// Only the heading about the vertical axis turns here; Unity's LookAt also tilts toward a
		/// target above or below.
		/// </summary>
		public void LookAt(Vector3 target)
		{
			Vector3 d = target - position;
			if (d.x != 0 || d.z != 0) rotation.yaw = (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI);
		}
	}

	public class Behaviour : Component { }

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal string methodName;
		internal IEnumerator routine;
		internal float resumeAt;
		internal WWW waitFor;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine, null);
		public Coroutine StartCoroutine(string methodName) =>
			Engine.StartRoutine(this, (IEnumerator)Engine.MethodOf(GetType(), methodName).Invoke(this, null), methodName);
		public void StopCoroutine(string methodName) => Engine.StopRoutines(this, methodName);
		public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time);
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void Play() => Engine.Log($"sound: {gameObject.name} plays {clip?.name}");
		public void PlayOneShot(AudioClip oneShot) => Engine.Log($"sound: {gameObject.name} plays {oneShot?.name}");
		public void Stop() => Engine.Log($"sound: {gameObject.name} stops");
	}

	public class AnimationClip : Object
	{
		public float length = 1;
	}

	public class AnimationState
	{
		public float normalizedTime;
	}

	/// <summary>Records what plays; nothing moves.</summary>
	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		public AnimationClip clip = new AnimationClip();
		public string playing;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string stateName] => states.TryGetValue(stateName, out var s) ? s : states[stateName] = new AnimationState();
		public bool Play() => Play(clip.name);
		public bool Play(string animationName)
		{
			playing = animationName;
			Engine.Log($"animation: {gameObject.name} plays {animationName}{(wrapMode == WrapMode.Loop ? " (loop)" : "")}");
			return true;
		}
		public void Stop(string animationName) { if (playing == animationName || animationName == clip.name) playing = null; }
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class CharacterController : Collider
	{
		public bool isGrounded;
		float? ground;
		/// <summary>No terrain: the ground is flat at the height where the controller stood at its first Move; a
		/// motion that reaches it stops there.</summary>
		public CollisionFlags Move(Vector3 motion)
		{
			ground ??= transform.position.y;
			Vector3 position = transform.position + motion;
			isGrounded = position.y <= ground;
			if (isGrounded) position.y = ground.Value;
			transform.position = position;
			return isGrounded ? CollisionFlags.CollidedBelow : CollisionFlags.None;
		}
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// Nothing reads velocity, so a body never moves by itself as it would under Unity's
		/// physics.
		/// </summary>
		public Vector3 velocity;
	}

	public class ParticleEmitter : Component
	{
		public void Emit(int count) { }
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUITexture : Behaviour { }

	public struct ContactPoint
	{
		public Vector3 point, normal;
	}

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts = new ContactPoint[0];
	}

	public static class Physics
	{
		/// <summary>
		/// Does nothing here; contacts come only from Engine.Collide and the trigger messages the
		/// host sends.
		/// </summary>
		public static void IgnoreCollision(Collider a, Collider b, bool ignore = true) { }
	}
}
