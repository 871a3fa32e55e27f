// Host of the engine stand-in: builds the levels, turns typed commands into one frame of input and prints what
// the GUI drew.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Player
{
	/// <summary>
	/// Turns each typed line into engine input for one frame, or for as many frames as a wait
	/// lasts, and returns the text printed meanwhile; show prints the controls drawn, the text
	/// meshes, the playing animations and the player's position; quit runs no frame, and an empty
	/// line returns nothing.
	/// </summary>
	public static class Host
	{
		static StringWriter output = new StringWriter();
		public static bool Finished => Engine.quitRequested;

		/// <summary>A fresh start of the program: the engine forgets everything and builds level 0.</summary>
		public static void Start()
		{
			System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
			Engine.Reset();
			Engine.Output = output;
			Engine.LevelBuilder = Scenes.Build;
			Engine.BuildLevel(0);
		}

		/// <summary>Runs one command (at least one frame) and returns what it printed.</summary>
		public static string Run(string line)
		{
			string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return "";
			string rest = string.Join(" ", words.Skip(1));
			switch (words[0])
			{
				case "show": Engine.Frame(); Show(); break;
				case "click":
					int index = 1;
					if (words.Length > 2 && int.TryParse(words[^1], out int n)) { index = n; rest = string.Join(" ", words.Skip(1).SkipLast(1)); }
					GUI.pendingClick = rest; GUI.pendingClickIndex = index;
					Engine.Frame();
					break;
				case "type":
					GUI.pendingField = int.Parse(words[1]);
					GUI.pendingText = string.Join(" ", words.Skip(2));
					Engine.Frame();
					break;
				case "key": UnityEngine.Input.keys.Add(rest); Engine.Frame(); break;
				case "button": UnityEngine.Input.buttons.Add(rest); Engine.Frame(); break;
				case "mouse": UnityEngine.Input.mousePosition = new Vector3(F(words[1]), F(words[2]), 0); Engine.Frame(); break;
				case "wait":
					for (int i = 0; i < Math.Max(1, (int)Math.Round(F(words[1]) / Engine.FrameTime)) && !Finished; i++) Engine.Frame();
					break;
				case "quit": Engine.quitRequested = true; break;
				default:
					if (!Scenes.Command(words)) Engine.Log("unknown command: " + words[0]);
					Engine.Frame();
					break;
			}
			string text = output.ToString();
			output.GetStringBuilder().Clear();
			return text;
		}

		static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

		static void Show()
		{
			var o = new StringBuilder();
			o.AppendLine("level " + Engine.loadedLevel);
			foreach (var c in GUI.Controls) o.AppendLine("  " + c.ToString().Replace("\n", "\\n"));
			foreach (var go in Engine.Objects)
			{
				var mesh = go.GetComponent<TextMesh>();
				if (mesh != null && !string.IsNullOrEmpty(mesh.text)) o.AppendLine($"  text {go.name}: {mesh.text.Replace("\n", "\\n")}");
				var anim = go.GetComponent<UnityEngine.Animation>();
				if (anim != null && anim.playing != null) o.AppendLine($"  animates {go.name}: {anim.playing}");
			}
			var player = GameObject.Find("First Person Controller");
			if (player != null) o.AppendLine("  player at " + player.transform.position);
			Engine.Log(o.ToString().TrimEnd());
		}
	}
}
