// Stand-in for the Unity engine's services: application, time, input, screen, PlayerPrefs, system info and WWW.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>
		/// Always reports LinuxPlayer in this stub, unlike Unity, which reports the platform that
		/// is actually running.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
		public static int loadedLevel => Engine.loadedLevel;
		public static SystemLanguage systemLanguage =>
			(Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("de") ? SystemLanguage.German : SystemLanguage.English;
		public static void LoadLevel(int level) => Engine.levelToLoad = level;
		public static void Quit() { PlayerPrefs.Save(); Engine.quitRequested = true; }
		/// <summary>A browser is the host's part: the address is printed.</summary>
		public static void OpenURL(string url) => Engine.Log("open url: " + url);
	}

	public static class Time
	{
		public static float deltaTime => Engine.FrameTime;
		public static float timeSinceLevelLoad => Engine.time - Engine.levelStartTime;
	}

	public static class Screen
	{
		/// <summary>
		/// These are fixed at 1280 by 800 here, whereas Unity reports the current screen or window
		/// size.
		/// </summary>
		public static int width => 1280;
		public static int height => 800;
	}

	public static class SystemInfo
	{
		public static string processorType => Environment.ProcessorCount + " cores " + System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture;
		public static string deviceUniqueIdentifier => Environment.MachineName;
	}

	/// <summary>Answers from the host's pending input for exactly one frame.</summary>
	public static class Input
	{
		public static readonly HashSet<string> keys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		public static readonly HashSet<string> buttons = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		public static readonly HashSet<int> mouseButtons = new HashSet<int>();
		public static Vector3 mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
		public static bool eatKeyPressOnTextFieldFocus;
		internal static void Clear() { keys.Clear(); buttons.Clear(); mouseButtons.Clear(); }

		public static bool anyKeyDown => keys.Count > 0 || buttons.Count > 0 || mouseButtons.Count > 0;
		public static bool GetKey(string name) => keys.Contains(name);
		public static bool GetKey(KeyCode key) => keys.Contains(key.ToString());
		/// <summary>
		/// GetKeyUp answers exactly as GetKey in this stub, true whenever the key is in this
		/// frame's set, while in Unity it is true only in the frame the key is released.
		/// </summary>
		public static bool GetKeyUp(KeyCode key) => GetKey(key);
		public static bool GetButton(string name) => buttons.Contains(name);
		/// <summary>
		/// Both GetButtonDown and GetButtonUp answer as GetButton here, while Unity gives true only
		/// in the frame the button goes down or comes up.
		/// </summary>
		public static bool GetButtonDown(string name) => buttons.Contains(name);
		public static bool GetButtonUp(string name) => buttons.Contains(name);
		public static bool GetMouseButton(int button) => mouseButtons.Contains(button);
	}

	/// <summary>Persists in one file under $HOME/.config/unity3d/; a missing key reads 0 or "".</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string FilePath => Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? ".", ".config", "unity3d", "prefs.txt");

		static Dictionary<string, string> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, string>();
				if (File.Exists(FilePath))
					foreach (var line in File.ReadAllLines(FilePath))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0) values[line.Substring(0, tab)] = Uri.UnescapeDataString(line.Substring(tab + 1));
					}
				return values;
			}
		}

		internal static void Reload() => values = null;
		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			File.WriteAllLines(FilePath, Values.Select(kv => kv.Key + "\t" + Uri.EscapeDataString(kv.Value)));
		}
		public static void DeleteKey(string key) => Values.Remove(key);
		public static void SetInt(string key, int value) => Values[key] = value.ToString(CultureInfo.InvariantCulture);
		public static void SetFloat(string key, float value) => Values[key] = value.ToString(CultureInfo.InvariantCulture);
		public static void SetString(string key, string value) => Values[key] = value;
		public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : defaultValue;
		public static float GetFloat(string key) => Values.TryGetValue(key, out var v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0;
		public static string GetString(string key) => Values.TryGetValue(key, out var v) ? v : "";
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
	}

	/// <summary>Starts its request when constructed: http(s) through HttpClient (honouring http_proxy), file:// from disk.</summary>
	public class WWW
	{
		static readonly Dictionary<string, HttpClient> clients = new Dictionary<string, HttpClient>();
		readonly Task<byte[]> request;
		readonly string url;
		string failure;

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			request = url.StartsWith("file://") ? Task.Run(() => File.ReadAllBytes(url.Substring(7))) : Fetch(url, form);
		}

		static HttpClient Client()
		{
			string proxy = Environment.GetEnvironmentVariable("http_proxy") ?? "";
			lock (clients)
			{
				if (!clients.TryGetValue(proxy, out var client))
				{
					var handler = new HttpClientHandler { UseProxy = proxy != "" };
					if (proxy != "") handler.Proxy = new WebProxy(proxy);
					clients[proxy] = client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) };
				}
				return client;
			}
		}

		static async Task<byte[]> Fetch(string url, WWWForm form)
		{
			var response = form == null ? await Client().GetAsync(url) : await Client().PostAsync(url, new FormUrlEncodedContent(form.fields));
			response.EnsureSuccessStatusCode();
			return await response.Content.ReadAsByteArrayAsync();
		}

		internal void WaitDone()
		{
			try { request.Wait(TimeSpan.FromSeconds(15)); }
			catch (AggregateException ex) { failure = ex.InnerException?.Message ?? ex.Message; }
		}

		public bool isDone => request.IsCompleted;
		public string error
		{
			get
			{
				// Reading error here blocks for up to 15 seconds until the request ends, and text
				// and GetAudioClip reach it through bytes; Unity's error property does not wait.
				WaitDone();
				return failure ?? (request.IsCompletedSuccessfully ? null : "request not finished");
			}
		}
		byte[] bytes => error == null ? request.Result : new byte[0];
		public string text => System.Text.Encoding.UTF8.GetString(bytes);

		/// <summary>The clip is a placeholder named after the file; its length is read from the Ogg stream.</summary>
		public AudioClip GetAudioClip(bool threeD)
		{
			var clip = new AudioClip { name = Path.GetFileName(url) };
			if (error == null)
				using (var reader = new NVorbis.VorbisReader(new MemoryStream(bytes), true))
					clip.length = (float)reader.TotalTime.TotalSeconds;
			return clip;
		}
	}
}
