// The two scenes of the game as the host builds them: the objects the scripts find by name and the prefabs they
// clone, with blank placeholders for the art and sound the inspector held.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Player
{
	/// <summary>
	/// Builds level 0 as one menu object and level 1 as the world: prefabs for coconut, racoon and
	/// explosion, the player with its camera, fifty text fields cycling through three target
	/// scripts, gates, ghosts and trigger objects. Empty texture, clip and skin fields get blank
	/// objects named after the field. Fields are wired by name through reflection and skipped when
	/// missing or of another type. Command answers move, enter, exit and hit by placing the player
	/// or by sending trigger and collision messages to the named object.
	/// </summary>
	public static class Scenes
	{
		public static void Build(int level)
		{
			if (level == 0) BuildMenu();
			if (level == 1) BuildWorld();
		}

		static void BuildMenu()
		{
			Make("Menu", typeof(Organisation), typeof(FileBrowser), typeof(eula_src), typeof(WebDatabase), typeof(Alert),
				typeof(Store_src), typeof(lang_src), typeof(AudioSource), typeof(GUITexture));
		}

		static void BuildWorld()
		{
			var coconut = Prefab("coconut", typeof(Rigidbody), typeof(Collider), typeof(AudioSource), typeof(CoconutTidy));
			var racoon = Prefab("racoon", typeof(CharacterController), typeof(UnityEngine.Animation), typeof(AudioSource), typeof(AffenMove));
			var explosion = Prefab("explosion", typeof(ParticleEmitter));

			Make("First Person Controller", typeof(CharacterController), typeof(CharacterMotor), typeof(FPSFly), typeof(Bodywalking));
			var camera = Make("Main Camera", typeof(CoconutThrow));
			camera.transform.parent = GameObject.Find("First Person Controller").transform;
			var thrower = camera.GetComponent<CoconutThrow>();
			thrower.coconutObject = coconut.GetComponent<Rigidbody>();
			thrower.throwForce = 20;

			Make("Level", typeof(Gameflow), typeof(SetLernwelt), typeof(Vocabulary), typeof(GUIViz)).GetComponent<Gameflow>().racoonObject = racoon;

			var targets = new[] { typeof(Platform01Wagen), typeof(srcZielscheibe), typeof(srcGhost) };
			for (int i = 0; i < 50; i++)
			{
				var field = Make("Textfeld" + i, typeof(TextMesh), typeof(UnityEngine.Animation), typeof(AudioSource), typeof(Collider), targets[i % 3]);
				var target = field.GetComponent(targets[i % 3]);
				Set(target, "targetRoot", field);
				Set(target, "targetParent", field);
				Set(target, "explosionPrefab", explosion.transform);
			}
			for (int i = 1; i <= 7; i++) Make("InfostoneText0" + i, typeof(TextMesh));
			foreach (string gate in new[] { "Stamm01", "Stamm02", "Doorleft", "Doorright", "wall_1_Portal04_Door", "Stamm05", "wall_Portal06_Door", "Door07R", "Door07L" })
				Make(gate, typeof(UnityEngine.Animation), typeof(AudioSource));
			for (int i = 1; i <= 8; i++) Make("Ghost0" + i, typeof(UnityEngine.Animation));
			Make("GULL", typeof(UnityEngine.Animation));

			Trigger(Make("Glider", typeof(Collider), typeof(srcGlider)));
			Trigger(Make("Flipper", typeof(Collider), typeof(UnityEngine.Animation), typeof(srcFlipper)));
			Trigger(Make("FlipperTor", typeof(Collider), typeof(UnityEngine.Animation), typeof(srcFlipperTor)));
			Trigger(Make("Windrad", typeof(Collider), typeof(srcGamesWindrad)));
			var rotor = Make("Windrad Rotor", typeof(UnityEngine.Animation));
			rotor.transform.parent = GameObject.Find("Windrad").transform;
			rotor.animation.clip.name = "WindradRotation";
			Make("WindradSchaufel", typeof(Collider), typeof(srcGamesWindradSchaufel));
			Trigger(Make("Rinnen", typeof(Collider), typeof(srcGamesRinnen)));
			Make("Schildkroete", typeof(Collider), typeof(UnityEngine.Animation), typeof(HitSchildkroete));
			foreach (var name in new[] { "Flipper", "FlipperTor", "WindradSchaufel", "Rinnen", "Schildkroete" })
				foreach (var c in GameObject.Find(name).Components) Set(c, "targetRoot", GameObject.Find(name));
		}

		static GameObject Make(string name, params Type[] components) => Fill(new GameObject(name), components);
		static GameObject Prefab(string name, params Type[] components) => Fill(Engine.Prefab(name), components);

		static GameObject Fill(GameObject go, Type[] components)
		{
			foreach (var type in components) Placeholders(go.AddComponent(type));
			var animation = go.GetComponent<UnityEngine.Animation>();
			if (animation != null) animation.clip.name = go.name;
			return go;
		}

		static void Trigger(GameObject go) => go.GetComponent<Collider>().isTrigger = true;

		static void Set(Component c, string field, object value)
		{
			var f = c.GetType().GetField(field);
			if (f != null && f.FieldType.IsInstanceOfType(value)) f.SetValue(c, value);
		}

		/// <summary>Blank art and sound for each inspector field left empty.</summary>
		static void Placeholders(Component c)
		{
			foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.GetValue(c) == null && (f.FieldType == typeof(Texture2D) || f.FieldType == typeof(AudioClip) || f.FieldType == typeof(GUISkin)))
				{
					var blank = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
					blank.name = f.Name;
					f.SetValue(c, blank);
				}
		}

		/// <summary>The commands that act on the game level: move, enter, exit, hit.</summary>
		public static bool Command(string[] words)
		{
			var player = GameObject.Find("First Person Controller");
			string name = string.Join(" ", words.Skip(1));
			var target = GameObject.Find(name);
			switch (words[0])
			{
				case "move":
					player.transform.position = new Vector3(F(words[1]), F(words[2]), F(words[3]));
					return true;
				case "enter":
				case "exit":
					if (target == null) return false;
					Engine.Send(target, words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", player.GetComponent<Collider>());
					return true;
				case "hit":
					var coconut = Engine.Objects.LastOrDefault(g => g.name == "coconut");
					if (coconut == null || target == null) return false;
					var trigger = target.GetComponent<Collider>();
					if (trigger != null && trigger.isTrigger) Engine.Send(target, "OnTriggerEnter", coconut.GetComponent<Collider>());
					else Engine.Collide(coconut, target, target.transform.position);
					return true;
			}
			return false;
		}

		static float F(string s) => float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
	}
}
