// The two scenes of the game as the host builds them: the objects the scripts find by name, with placeholders for
// the art and sound the inspector held.
using System;
using System.Reflection;
using UnityEngine;

namespace Player
{
	public static class Scenes
	{
		public static void Build(int level)
		{
			if (level == 0) BuildMenu();
		}

		static void BuildMenu()
		{
			var menu = new GameObject("Menu");
			foreach (var type in new[] { typeof(Organisation), typeof(FileBrowser), typeof(eula_src), typeof(WebDatabase), typeof(Alert),
				typeof(Store_src), typeof(lang_src), typeof(AudioSource), typeof(GUITexture) })
				Placeholders(menu.AddComponent(type));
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

		/// <summary>The commands that act on the game level.</summary>
		public static bool Command(string[] words) => false;
	}
}
