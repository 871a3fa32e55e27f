// Stand-in for the Unity engine's player loop: scene objects, messages, coroutines, invokes, destroys and level loads.
// The host (stubs/Player) drives it one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Holds the scene as a list and delivers Unity's messages by reflection, one Frame call at a
	/// time, on a fixed clock of 0.02 seconds a frame. While a level is being built, Awake and
	/// OnEnable wait until all of its objects exist. Destroys and level loads take effect only at
	/// the end of a frame.
	/// </summary>
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
		static readonly List<Component> pendingAwake = new List<Component>();
		static bool building;
		internal static int levelToLoad = -1;

		/// <summary>Called with a level number to build that level's objects.</summary>
		public static Action<int> LevelBuilder;
		public static TextWriter Output = Console.Out;
		public static float time, levelStartTime;
		public static int loadedLevel;
		public static bool quitRequested;

		public static IReadOnlyList<GameObject> Objects => scene;
		public static void Log(string line) => Output.WriteLine(line);

		/// <summary>Forgets every object and timer, as a fresh start of the player does.</summary>
		public static void Reset()
		{
			scene.Clear(); routines.Clear(); invokes.Clear(); destroys.Clear(); pendingAwake.Clear();
			time = levelStartTime = 0; loadedLevel = 0; levelToLoad = -1; quitRequested = false;
			Input.Clear(); GUI.Clear(); PlayerPrefs.Reload();
		}

		/// <summary>Builds a level: Awake and OnEnable run once all of its objects exist.</summary>
		public static void BuildLevel(int level)
		{
			loadedLevel = level;
			levelStartTime = time;
			building = true;
			try { LevelBuilder?.Invoke(level); }
			finally { building = false; }
			var awake = pendingAwake.ToList();
			pendingAwake.Clear();
			foreach (var c in awake) Wake(c);
		}

		/// <summary>An object the level does not hold (a prefab): found by no search, cloned by Instantiate.</summary>
		public static GameObject Prefab(string name) => new GameObject(name, false);

		internal static void Register(GameObject go) { go.inScene = true; scene.Add(go); }
		internal static void Keep(Object obj)
		{
			GameObject go = obj is Component c ? c.gameObject : obj as GameObject;
			if (go != null) go.kept = true;
		}

		internal static GameObject Find(string name) =>
			scene.FirstOrDefault(g => !g.destroyed && g.name == name);

		internal static Type TypeByName(string name) =>
			AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetTypes().FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t)))
				.FirstOrDefault(t => t != null) ?? throw new ArgumentException("no component type " + name);

		internal static Component Add(GameObject go, Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = go;
			FillSerializedFields(c);
			go.components.Add(c);
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (typeof(Component).IsAssignableFrom(r.type) && go.GetComponent(r.type) == null) Add(go, r.type);
			if (!go.inScene) return c;
			if (building) pendingAwake.Add(c); else Wake(c);
			return c;
		}

		/// <summary>The serializer never leaves a public field of a serializable plain class null.</summary>
		static void FillSerializedFields(Component c)
		{
			foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.GetValue(c) == null && f.FieldType.IsClass && !typeof(Object).IsAssignableFrom(f.FieldType)
					&& f.FieldType.IsSerializable && f.FieldType.GetConstructor(Type.EmptyTypes) != null && f.FieldType != typeof(string))
					f.SetValue(c, Activator.CreateInstance(f.FieldType));
		}

		static void Wake(Component c)
		{
			if (c is MonoBehaviour)
			{
				Call(c, "Awake");
				Call(c, "OnEnable");
			}
		}

		internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
			// Only the object's own components are copied, field by field, so children are not
			// cloned and a field that pointed into the original still points there; Unity's
			// Instantiate copies the whole hierarchy and redirects such references to the copy.
			var copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			var woken = new List<Component>();
			foreach (var c in source.components.Where(c => !(c is Transform)))
			{
				var cc = c.CloneFor(copy);
				if (cc is MonoBehaviour mb) mb.started = false;
				copy.components.Add(cc);
				woken.Add(cc);
			}
			foreach (var c in woken) Wake(c);
			if (original is Component) return copy.GetComponent(original.GetType());
			return copy;
		}

		internal static MethodInfo MethodOf(Type type, string name)
		{
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
			{
				var m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.Static)
					.Where(x => x.Name == name).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
				if (m != null) return m;
			}
			return null;
		}

		/// <summary>Calls a message on one behaviour; an IEnumerator result runs as a coroutine; an exception is printed.</summary>
		internal static void Call(Component c, string method, object arg = null)
		{
			var m = MethodOf(c.GetType(), method);
			if (m == null) return;
			try
			{
				var ps = m.GetParameters();
				object[] args = ps.Length == 0 ? null : new[] { arg };
				if (ps.Length > 1) return;
				object result = m.Invoke(m.IsStatic ? null : c, args);
				if (result is IEnumerator e && c is MonoBehaviour mb) StartRoutine(mb, e, method);
			}
			catch (TargetInvocationException ex) { Report(c, method, ex.InnerException); }
			catch (Exception ex) { Report(c, method, ex); }
		}

		static void Report(Component c, string method, Exception ex) =>
			Log($"exception in {c.GetType().Name}.{method}: {ex.GetType().Name}: {ex.Message}");

		/// <summary>SendMessage: calls the method on every behaviour of the object.</summary>
		public static void Send(GameObject go, string method, object arg)
		{
			// A message that no behaviour implements passes silently here, while Unity's
			// SendMessage, which requires a receiver by default, logs an error.
			foreach (var c in go.components.OfType<MonoBehaviour>().ToList()) Call(c, method, arg);
		}

		static IEnumerable<MonoBehaviour> Behaviours() =>
			scene.Where(g => !g.destroyed).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		/// <summary>Sends a message to every behaviour of the scene.</summary>
		static void Broadcast(string method) { foreach (var b in Behaviours()) Call(b, method); }

		public static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			var co = new Coroutine { owner = owner, methodName = name, routine = routine };
			routines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopRoutines(MonoBehaviour owner, string name)
		{
			foreach (var co in routines.Where(r => r.owner == owner && r.methodName == name)) co.done = true;
		}

		static void Step(Coroutine co)
		{
			co.waitFor = null;
			co.resumeAt = time;
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception ex) { Report(co.owner, co.methodName ?? "coroutine", ex); more = false; }
			if (!more) co.done = true;
			else if (co.routine.Current is WaitForSeconds w) co.resumeAt = time + w.seconds;
			else if (co.routine.Current is WWW www) co.waitFor = www;
			else co.resumeAt = time + FrameTime / 2;
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay) => invokes.Add((owner, method, time + delay));

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			if (obj != null) destroys.Add((obj, time + delay));
		}

		static bool Alive(Component c) => c.gameObject != null && !c.gameObject.destroyed && c.gameObject.components.Contains(c);

		static void DestroyNow(Object obj)
		{
			if (obj is GameObject go)
			{
				if (go.destroyed) return;
				go.destroyed = true;
				scene.Remove(go);
				foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
				go.transform.parent = null;
			}
			else if (obj is Component c && !(c is Transform)) c.gameObject.components.Remove(c);
		}

		/// <summary>One frame: Start, FixedUpdate, Update, due coroutines and invokes, OnGUI, then destroys and level loads.</summary>
		public static void Frame()
		{
			foreach (var b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Main");
				Call(b, "Start");
			}
			// FixedUpdate runs exactly once a frame here, just before Update; Unity runs it zero
			// or more times a frame to keep a fixed timestep.
			Broadcast("FixedUpdate");
			Broadcast("Update");
			time += FrameTime;
			foreach (var co in routines.ToList())
			{
				if (co.done || !Alive(co.owner)) { co.done = true; continue; }
				if (co.waitFor != null) co.waitFor.WaitDone();
				if (co.resumeAt <= time) Step(co);
			}
			routines.RemoveAll(r => r.done);
			foreach (var inv in invokes.Where(i => i.at <= time).ToList())
			{
				invokes.Remove(inv);
				if (Alive(inv.owner)) Call(inv.owner, inv.method);
			}
			GUI.BeginFrame();
			Broadcast("OnGUI");
			Input.Clear();
			GUI.EndFrame();
			foreach (var d in destroys.Where(d => d.at <= time).ToList())
			{
				destroys.Remove(d);
				DestroyNow(d.obj);
			}
			if (levelToLoad >= 0)
			{
				int level = levelToLoad;
				levelToLoad = -1;
				foreach (var go in scene.Where(g => !g.kept).ToList()) DestroyNow(go);
				routines.RemoveAll(r => !Alive(r.owner));
				BuildLevel(level);
			}
		}

		public static void Collide(GameObject a, GameObject b, Vector3 point)
		{
			// No physics decides the contact: the normal is always straight up, and both objects
			// get OnCollisionEnter in the same call.
			var contact = new ContactPoint { point = point, normal = Vector3.down * -1 };
			Send(a, "OnCollisionEnter", new Collision { gameObject = b, contacts = new[] { contact } });
			Send(b, "OnCollisionEnter", new Collision { gameObject = a, contacts = new[] { contact } });
		}
	}
}
