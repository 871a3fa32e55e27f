/*
 * Runs the menu's web features against a local WebServer.Program serving a temporary directory,
 * with http_proxy pointed at it. That server refuses registration, unregistration and registration
 * changes. It serves search results, ratings, abuse reports, uploads and the licence text from
 * files under the directory. Dispose stops the server and deletes the directory before the base
 * cleanup. WebRuleTests calls the static helpers that prepare an upload and normalise language
 * codes.
 */
using Microsoft.AspNetCore.Builder;
using Player;
using UnityEngine;
using Xunit;

public class WebTests : GameTest
{
	/// <summary>
	/// Each test gets its own directory, since xUnit creates a new class instance per test.
	/// </summary>
	readonly string web = Directory.CreateTempSubdirectory("vocworld-web-").FullName;
	readonly WebApplication server;

	public WebTests()
	{
		server = WebServer.Program.Start(0, web);
		// Naming the server's first URL as the HTTP proxy routes the game's HTTP requests to it.
		Environment.SetEnvironmentVariable("http_proxy", server.Urls.First());
	}

	public override void Dispose()
	{
		server.StopAsync().Wait();
		Directory.Delete(web, true);
		base.Dispose();
	}

	/// <summary>
	/// Escapes real line breaks so localised texts match the shown output.
	/// </summary>
	static string Shown(string text) => text.Replace("\n", "\\n");

	static void Until(Func<bool> done)
	{
		// Polls up to 100 times with 20 ms pauses, about two seconds. It returns quietly if done
		// never holds, leaving the caller's assertion to fail.
		for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(20);
	}

	[Fact]
	public void RegistrationIsRefusedAndTheCopyStaysUnregistered()
	{
		StartWithDataFolder();
		Do("type 1 Ada", "type 2 Lovelace", "type 3 ada@example.org", "type 4 ABCDEF", "click Register");
		Assert.Contains("label: " + Shown(lang_src.regReturnWrong), Do("show"));
		Assert.False(Store_src.registeredOK);
		Assert.Equal(0, PlayerPrefs.GetInt("UnityGraphicsIO"));

		// With the server stopped, the second attempt reports a connection failure instead of the
		// refusal.
		server.StopAsync().Wait();
		Do("click OK", "click Register");
		Assert.Contains("label: Registration: Connection failed.\\nPlease check your internet connection.", Do("show"));
	}

	[Fact]
	public void UnregisterIsRefusedAfterTheLevelDrops()
	{
		StartWithDataFolder();
		PlayerPrefs.SetInt("UnityGraphicsIO", 2);
		PlayerPrefs.SetString("vorname", "Ada");
		PlayerPrefs.SetString("nachname", "Lovelace");
		PlayerPrefs.SetString("mailadresse", "ada@example.org");
		// The stored name and mail let the unregister request go out. The value drops to 1 before
		// the server's refusal is shown.
		Do("click -", "click Unregister this copy.", "type 1 ABCDEF", "click OK");
		Assert.Equal(1, PlayerPrefs.GetInt("UnityGraphicsIO"));
		Assert.Contains("label: " + Shown(lang_src.regReturnWrong), Do("show"));
	}

	[Fact]
	public void AppStoreRegistrationWindowAsksForTheKeyAndIsRefused()
	{
		StartWithDataFolder();
		((Organisation)GameObject.Find("Menu").GetComponent(typeof(Organisation))).VersionAppStore = true;
		Do("click Web database");
		Assert.Contains("window: .", Do("show"));
		// The two mail fields differ, so the first attempt fails with the empty-fields message.
		// Once they match, the server reports the mail as existing and key field 9 appears.
		Do("type 5 Ada", "type 6 Lovelace", "type 7 ada@example.org", "type 8 ada@example.com");
		ClickLast("Register");
		Assert.Equal(lang_src.regEmptyFields, WebDatabase.alertText);
		Do("type 8 ada@example.org");
		ClickLast("Register");
		string half = Do("show");
		Assert.Contains("label: " + Shown(lang_src.regASMailExists), half);
		Assert.Contains("textfield 9: ", half);
		Do("type 9 ABCDEF");
		ClickLast("Register");
		Assert.Contains("label: " + Shown(lang_src.regReturnWrong), Do("show"));
		Assert.False(Store_src.registeredAppStore);

		Do("click OK", "click Web database", "click abort");
		Assert.DoesNotContain("window: .", Do("show"));
	}

	[Fact]
	public void SearchImportsRatesAndReportsAList()
	{
		Directory.CreateDirectory(Path.Combine(web, "vocfiles"));
		File.WriteAllText(Path.Combine(web, "vocfiles", "EN-DE-A1-Animals.txt"), "cat\tKatze\rdog\tHund\r");
		File.WriteAllText(Path.Combine(web, "vocfiles", "FR-DE-B1-Animaux.txt"), "chat\tKatze\r");
		StartWithDataFolder();
		Do("click Web database");
		// An unregistered copy gets only a notice instead of the search window.
		Assert.Contains("label: " + lang_src.regNeeded, Do("show"));
		Store_src.registeredOK = true;

		Do("click OK", "click Web database");
		// No search text gives alfieldempty, and a term with no matching file gives alempty.
		ClickLast("Send to web");
		Assert.Contains("label: " + lang_src.alfieldempty, Do("show"));
		Do("click OK", "type 1 zebra");
		ClickLast("Send to web");
		Assert.Contains("label: " + lang_src.alempty, Do("show"));

		// The term anim matches both files, but the language code en keeps only the EN-DE one.
		Do("click OK", "click Web database", "type 1 anim", "type 2 en");
		ClickLast("Send to web");
		string found = Do("show");
		Assert.Contains("button: EN-DE-A1-Animals", found);
		Assert.DoesNotContain("Animaux", found);
		Do("click I like it.", "click OK", "click Report abuse.", "click OK");
		Assert.DoesNotContain("Report abuse.", Do("show"));
		// Rating and reporting leave marker files beside the list on the server; the report marker
		// is awaited by polling.
		Until(() => File.Exists(Path.Combine(web, "vocfiles", "EN-DE-A1-Animals.txt.reported")));
		Assert.True(File.Exists(Path.Combine(web, "vocfiles", "EN-DE-A1-Animals.txt.rated")));
		Assert.True(File.Exists(Path.Combine(web, "vocfiles", "EN-DE-A1-Animals.txt.reported")));

		Assert.DoesNotContain("exception", Do("click EN-DE-A1-Animals"));
		string editor = Do("show");
		// The downloaded list opens in the editor titled without its language codes. Field 5 is
		// the second word of the second row: cat, Katze, dog, Hund.
		Assert.Contains("textfield 1: A1-Animals.txt", editor);
		Assert.Contains("textfield 2: cat", editor);
		Assert.Contains("textfield 5: Hund", editor);
	}

	[Fact]
	public void SendingAnExerciseStoresItUnderItsCodesAndReplacesOnSecondSend()
	{
		string data = StartWithDataFolder();
		File.WriteAllText(Path.Combine(data, "Birds.txt"), "Amsel\tblackbird\nMeise\ttit\n");
		Store_src.registeredOK = true;
		ClickInRow("Birds", "Send to web");
		Assert.Contains("textfield 1: Birds", Do("show"));
		// Only the level is filled, so the send is refused. The codes typed next as "e n" and
		// "deu" become EN and DE, which gives the stored name EN-DE-A1-Birds.txt.
		Do("type 2 A1");
		ClickLast("Send to web");
		Assert.Contains("label: " + lang_src.alfieldempty, Do("show"));
		Do("click OK", "type 3 e n", "type 4 deu");
		ClickLast("Send to web");
		Do("wait 0.1");
		Assert.Contains("label: " + lang_src.filegesendet, Do("show"));
		string stored = Path.Combine(web, "vocfiles", "EN-DE-A1-Birds.txt");
		// The upload keeps two columns with \r after every row.
		Assert.Equal("Amsel\tblackbird\rMeise\ttit\r", File.ReadAllText(stored));

		// Sending again under the same codes first warns that the file exists; confirming with OK
		// and sending replaces it.
		File.WriteAllText(Path.Combine(data, "Birds.txt"), "Rabe\traven\n");
		Do("click OK");
		ClickInRow("Birds", "Send to web");
		Do("type 2 A1", "type 3 EN", "type 4 DE");
		ClickLast("Send to web");
		Assert.Contains("label: " + Shown(lang_src.alFileExists), Do("show"));
		Do("click OK");
		ClickLast("Send to web");
		Do("wait 0.1");
		Assert.Equal("Rabe\traven\r", File.ReadAllText(stored));
	}

	[Fact]
	public void LicenceTextComesFromTheWebWithItsLineBreaksNormalised()
	{
		Directory.CreateDirectory(Path.Combine(web, "eula"));
		File.WriteAllText(Path.Combine(web, "eula", "EN.txt"), "Terms\r\nfirst\rsecond\n\rthird");
		StartWithDataFolder();
		Start();
		Organisation.eulaRead = false;
		Do("show");
		// Each break form, \r\n, \r and \n\r, becomes a single newline, shown escaped.
		Assert.Contains("textfield 1: Terms\\nfirst\\nsecond\\nthird", Do("show"));
	}

	[Fact]
	public void RegistrationChangeIsRefused()
	{
		StartWithDataFolder();
		var menu = (Organisation)GameObject.Find("Menu").GetComponent(typeof(Organisation));
		// The coroutine runs on the menu component so it advances with the game's frames; the
		// server's answer appears as a label.
		menu.StartCoroutine(Registration.checkRegistrationChange("ada@example.org", "cpu"));
		Assert.Contains("label: Nix los", Do("show"));
	}
}

public class WebRuleTests : GameTest
{
	[Fact]
	public void PrepareToSendFileKeepsPairsAndCutsTrailingRepeats()
	{
		string data = StartWithDataFolder();
		// Lines are cut at \r\n, \n or \r, and blank lines and third columns are dropped. The
		// trailing repeat a, b, c, a of the opening rows is cut, leaving a, b, c.
		File.WriteAllText(Path.Combine(data, "Pad.txt"), "a\t1\t0\r\nb\t2\t3\n\nc\t3\ra\t1\rb\t2\rc\t3\ra\t1\r");
		Assert.Equal("a\t1\rb\t2\rc\t3\r", WebDatabase.PrepareToSendFile("/Pad.txt"));
		// A first column holding one space still counts as a pair.
		File.WriteAllText(Path.Combine(data, "Pairs.txt"), "x\ty\n \tz\n");
		Assert.Equal("x\ty\r \tz\r", WebDatabase.PrepareToSendFile("/Pairs.txt"));
		// Repeats that are not a trailing copy of the opening rows stay; only the tab-less row
		// note is dropped.
		File.WriteAllText(Path.Combine(data, "Apart.txt"), "a\t1\rb\t2\ra\t1\rnote\rc\t3\rb\t2\rd\t4\ra\t1\re\t5\r");
		Assert.Equal("a\t1\rb\t2\ra\t1\rc\t3\rb\t2\rd\t4\ra\t1\re\t5\r", WebDatabase.PrepareToSendFile("/Apart.txt"));
	}

	[Fact]
	public void LanguageCodesAreUpperCaseTwoLettersWithoutSpaces()
	{
		StartWithDataFolder();
		Store_src.registeredOK = true;
		WebDatabase.SendWindow("/Template Numbers EN.txt");
		// Spaces are removed, letters upper-cased and the code cut to two letters: "en g" becomes
		// EN and "d e" becomes DE.
		Do("type 3 en g", "type 4 d e");
		Assert.Equal(("EN", "DE"), (WebDatabase.lang1Textfield, WebDatabase.lang2Textfield));
	}
}
