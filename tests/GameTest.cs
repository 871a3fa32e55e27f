using System.Reflection;
using Player;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test is a new user: a fresh HOME, fresh statics, the host's own level-0 build.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly string Home = Directory.CreateTempSubdirectory("vocworld-test-").FullName;

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("HOME", Home);
		Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:9");
	}

	public virtual void Dispose() => Directory.Delete(Home, true);

	/// <summary>The game's statics as a new process has them, taken before any test runs.</summary>
	static readonly List<(FieldInfo field, object value)> fresh = typeof(Organisation).Assembly.GetTypes()
		.Where(t => !t.IsEnum && !t.ContainsGenericParameters)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToList();

	/// <summary>Starts the program anew: statics as a new process has them, then the host builds level 0.</summary>
	protected static void Start()
	{
		foreach (var (field, value) in fresh)
			field.SetValue(null, value is UnityScript.Lang.Array ? new UnityScript.Lang.Array() : value);
		Host.Start();
	}

	protected static string Do(params string[] commands) => string.Concat(commands.Select(Host.Run));

	/// <summary>Starts, and chooses HOME as the data folder in the folder window.</summary>
	protected string StartWithDataFolder()
	{
		Start();
		Do("click Select", "show");
		return Path.Combine(Home, "VocworldData");
	}

	protected static readonly string[] Words = { "Haus", "Baum", "Hund", "Katze", "Maus", "Vogel", "Fisch", "Pferd" };
	protected static readonly string[] Translations = { "house", "tree", "dog", "cat", "mouse", "bird", "fish", "horse" };

	/// <summary>Writes the list "Tiere" (and its progress file, if given), presses its button and enters the game level.</summary>
	protected string Play(string progress = null)
	{
		string data = StartWithDataFolder();
		File.WriteAllText(Path.Combine(data, "Tiere.txt"), string.Concat(Words.Select((w, i) => w + "\t" + Translations[i] + "\n")));
		if (progress != null) File.WriteAllText(Path.Combine(data, "Prefs", "Tiere.txt"), progress);
		Do("click Tiere", "show", "show");
		return data;
	}

	/// <summary>Types the expected answer (or another text) and presses Return.</summary>
	protected static void Answer(string text = null) => Do("type 1 " + (text ?? Store_src.actVoc.Replace("\n", " ")), "key Return");

	protected static GameObject Object(string name) => GameObject.Find(name);

	/// <summary>The exercises the list shows, in order (each button row is name, Remove, Edit, Send to web).</summary>
	protected static List<string> Listed()
	{
		var lines = Do("show").Split('\n').Select(l => l.Trim()).ToList();
		return lines.Where((l, i) => i + 1 < lines.Count && lines[i + 1] == "button: " + lang_src.buEntferne && l.StartsWith("button: "))
			.Select(l => l.Substring(8)).ToList();
	}

	/// <summary>Presses a button of an exercise's row: the N-th of its label belongs to the N-th exercise.</summary>
	protected static string ClickInRow(string exercise, string label) => Do($"click {label} {Listed().IndexOf(exercise) + 1}");

	/// <summary>Presses the last button of that label drawn (windows draw after the menu's own buttons).</summary>
	protected static string ClickLast(string label) => Do($"click {label} {Count(Do("show"), "button: " + label)}");

	protected static int Count(string text, string part) => text.Split('\n').Count(l => l.Trim() == part);
}
