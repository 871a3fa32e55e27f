/*
 * Drives the main menu's exercise list, editor, options, help, language and licence screens over a
 * fresh data folder, and MenuRuleTests calls Organisation's helpers directly. An exercise is a
 * text file in the data folder, with a progress file of the same name under Prefs and an optional
 * folder of the same name. The tests write these files themselves and then check how the list and
 * editor react. Store_src.registeredOK is toggled to change how many files the list offers.
 */
using Player;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Set by each test that writes exercises, because Exercise joins its paths against it.
	/// </summary>
	string data;

	void Exercise(string name, string text) => File.WriteAllText(Path.Combine(data, name + ".txt"), text);

	[Fact]
	public void UnregisteredListShowsOnlyTheFirstTwoFiles()
	{
		data = StartWithDataFolder();
		Exercise("Animals", "Haus\thouse\n");
		Exercise("Colours", "rot\tred\n");
		Exercise("Food", "Brot\tbread\n");
		// Unregistered, only two of the four files (three written plus the template) are listed;
		// which two is not asserted.
		Assert.Equal(2, Listed().Count);
		Store_src.registeredOK = true;
		Assert.Equal(new[] { "Animals", "Colours", "Food", "Template Numbers EN" }, Listed().OrderBy(n => n));
	}

	[Fact]
	public void OpenFileImportsAWordListIntoTheEditor()
	{
		data = StartWithDataFolder();
		// The file goes to Home rather than the data folder, because the open-file window starts
		// at Home, as the next assertion shows.
		File.WriteAllText(Path.Combine(Home, "animals.txt"), "Haus\thouse\r\nBaum\ttree\r\nNotiz\r\n");
		Do("click Open File");
		Assert.Contains("window: Open a file: " + Home, Do("show"));
		Do("click animals.txt");
		string editor = Do("show");
		// Field 5 holds the title, taken from the file name without extension. Fields from 6 on
		// alternate first and second column: 6 Haus, 7 house, 8 Baum, 9 tree. The tab-less row
		// Notiz still gets field 10.
		Assert.Contains("textfield 5: animals", editor);
		Assert.Contains("textfield 6: Haus", editor);
		Assert.Contains("textfield 9: tree", editor);
		Assert.Contains("textfield 10: Notiz", editor);
	}

	[Fact]
	public void EmptyFileOpensBlankRowsTitled()
	{
		StartWithDataFolder();
		Do("click Empty file");
		string editor = Do("show");
		Assert.Contains("textfield 5: Title", editor);
		// Blank rows hold a single space rather than an empty string, both in the field and in
		// Store_src.editA.
		Assert.Contains("textfield 6:  ", editor);
		Assert.Equal(" ", Store_src.editA[0]);
	}

	[Fact]
	public void EditorSavesSwapsAbortsAndEditsListedFiles()
	{
		data = StartWithDataFolder();
		// Swap Language exchanges the columns before saving, so the file starts with the English
		// word. Rows end in \r, and the file gets one trailing Environment.NewLine.
		Do("click Empty file", "type 5 Birds", "type 6 Amsel", "type 7 blackbird", "type 8 Meise", "type 9 tit", "click Swap Language", "click Save");
		Assert.Equal("blackbird\tAmsel\rtit\tMeise\r" + Environment.NewLine, File.ReadAllText(Path.Combine(data, "Birds.txt")));
		Assert.Contains("Birds", Listed());

		// Abort discards the draft: no file is written and the editor's fields are gone.
		Do("click Empty file", "type 5 Nothing", "type 6 eins", "click abort");
		Assert.False(File.Exists(Path.Combine(data, "Nothing.txt")));
		Assert.DoesNotContain("textfield 6: eins", Do("show"));

		// Edit reloads the saved file, whose first column is now the swapped one.
		ClickInRow("Birds", "Edit");
		string editor = Do("show");
		Assert.Contains("textfield 5: Birds", editor);
		Assert.Contains("textfield 6: blackbird", editor);
	}

	[Fact]
	public void RemoveDeletesTheExerciseItsProgressAndAudio()
	{
		data = StartWithDataFolder();
		Exercise("Animals", "Haus\thouse\n");
		// The progress file under Prefs and the same-named folder must go with the exercise, while
		// the template must survive.
		File.WriteAllText(Path.Combine(data, "Prefs", "Animals.txt"), "7\r1\r2\r3");
		Directory.CreateDirectory(Path.Combine(data, "Animals"));
		Store_src.registeredOK = true;
		ClickInRow("Animals", "Remove");
		Assert.False(File.Exists(Path.Combine(data, "Animals.txt")));
		Assert.False(File.Exists(Path.Combine(data, "Prefs", "Animals.txt")));
		Assert.False(Directory.Exists(Path.Combine(data, "Animals")));
		Assert.True(File.Exists(Path.Combine(data, "Template Numbers EN.txt")));
	}

	[Fact]
	public void OptionsSetIntensitiesExplanationsAndANewDataFolder()
	{
		StartWithDataFolder();
		// Two buttons can carry the label 15, so the check below confirms that only one of them
		// ends up green.
		Do("click -", "click 33", "click 15 2", "click On");
		Assert.Equal((33, 15, true), (Store_src.maxTestTries, Store_src.maxEnergyCount, Store_src.explanationsOn));
		string options = Do("show");
		Assert.Contains("button: 33 (green)", options);
		Assert.Contains("button: On (green)", options);
		Assert.Equal(1, Count(options, "button: 15 (green)"));

		Do("click Set new data folder.");
		// The restart message is compared with its line breaks escaped, as the shown output
		// renders newlines.
		Assert.Contains("label: " + lang_src.restart.Replace("\n", "\\n"), Do("show"));
		Do("click Quit");
		// After the restart the options persist, but the data folder was given up, so the chooser
		// appears again.
		Start();
		Do("show");
		Assert.Equal((33, 15, true), (Store_src.maxTestTries, Store_src.maxEnergyCount, Store_src.explanationsOn));
		Assert.Contains("window: Choose a folder", Do("show"));
	}

	[Fact]
	public void HelpWindowShowsTheTextsAndTheSupportAddress()
	{
		StartWithDataFolder();
		Do("click ?");
		string help = Do("show");
		Assert.Contains("window: ?", help);
		Assert.Contains(lang_src.help1 + "\\n\\n" + lang_src.help2, help);
		Assert.Contains("open url: http://www.vocab-trainer.example/support.html", Do("click Vocworld support"));
		Do("click OK");
		Assert.DoesNotContain("window: ?", Do("show"));
	}

	[Fact]
	public void GermanSystemAndPersonalLanguageFileReplaceTheTexts()
	{
		data = StartWithDataFolder();
		// With LANG set to German, the next Start picks the German texts. The personal language
		// file in Prefs then overrides single keys, including keys not on screen such as help5.
		Environment.SetEnvironmentVariable("LANG", "de_DE.UTF-8");
		Start();
		string german = Do("show");
		Assert.Contains("button: Beenden", german);
		Assert.Contains("button: Datei öffnen", german);

		File.WriteAllText(Path.Combine(data, "Prefs", "personallanguage.txt"), "quit\tEnde\r\nopenfile\tÖffnen\r\nhelp5\tHilfe\r\n");
		Start();
		string personal = Do("show");
		Assert.Contains("button: Ende", personal);
		Assert.Contains("button: Öffnen", personal);
		Assert.Equal("Hilfe", lang_src.help5);
	}

	[Fact]
	public void UnregisterWithAnEmptyKeyDropsTheLevelAndAsksToCheck()
	{
		StartWithDataFolder();
		// A stored value of 2 makes the next Start treat the copy as registered. Unregistering
		// with no key entered lowers the value to 1 and shows the empty-fields message.
		PlayerPrefs.SetInt("UnityGraphicsIO", 2);
		Do("click Quit");
		Start();
		Assert.True(Store_src.registeredOK);
		Do("click -", "click Unregister this copy.");
		Do("click OK");
		Assert.Equal(1, PlayerPrefs.GetInt("UnityGraphicsIO"));
		Assert.Contains("label: " + lang_src.regEmptyFields, Do("show"));
	}

	[Fact]
	public void LicenceDialogShowsTheBuiltInTextAcceptsAndQuits()
	{
		StartWithDataFolder();
		Start();
		// Clearing eulaRead brings up the licence dialog. With no server reachable, the built-in
		// text is shown beside a connection-failed label, and the exercise list stays hidden.
		Organisation.eulaRead = false;
		Do("show");
		string dialog = Do("show");
		Assert.Contains("Example Learning Company", dialog);
		Assert.Contains("label: Sending: Connection failed.\\nPlease check your internet connection.", dialog);
		Assert.DoesNotContain("Exercises", dialog);
		Do("click OK", "click I accept");
		Assert.True(Organisation.eulaRead);
		// Accepting stores the current version in PlayerPrefs as a float.
		Assert.Equal((float)Store_src.version, PlayerPrefs.GetFloat("Version"));
		Assert.Contains("Exercises", Do("show"));

		Start();
		Organisation.eulaRead = false;
		// Declining through the button labelled Chancel ends the program.
		Do("show", "click Chancel");
		Assert.True(Host.Finished);
	}
}

public class MenuRuleTests : GameTest
{
	[Fact]
	public void ShortListsArePaddedTo50RowsByRepeatingTheirRows()
	{
		string data = StartWithDataFolder();
		// Three rows with \n separators. On import each row is repeated in order and gains a third
		// column 0 until there are 50 rows joined by \r, so row 4 is b, 2, 0.
		File.WriteAllText(Path.Combine(data, "Three.txt"), "a\t1\nb\t2\nc\t3\n");
		Store_src.registeredOK = true;
		var menu = (Organisation)GameObject.Find("Menu").GetComponent(typeof(Organisation));
		Organisation.fileContents = File.ReadAllText(Path.Combine(data, "Three.txt"));
		menu.ImportAndParseDataFromDirectory("/Three.txt");
		var rows = File.ReadAllText(Path.Combine(data, "Three.txt")).TrimEnd().Split('\r');
		Assert.Equal(50, rows.Length);
		Assert.All(rows.Select((r, i) => (r, i)), x => Assert.Equal("abc"[x.i % 3] + "\t" + (x.i % 3 + 1) + "\t0", x.r));

		// Rows with an empty first column or without a tab are dropped, so Gaps imports to exactly
		// the same 50 rows as Three.
		File.WriteAllText(Path.Combine(data, "Gaps.txt"), "a\t1\n\tx\nb\t2\nnote\nc\t3\n");
		Organisation.fileContents = File.ReadAllText(Path.Combine(data, "Gaps.txt"));
		menu.ImportAndParseDataFromDirectory("/Gaps.txt");
		Assert.Equal(File.ReadAllText(Path.Combine(data, "Three.txt")), File.ReadAllText(Path.Combine(data, "Gaps.txt")));
	}

	[Fact]
	public void CheckSimilarEntriesMatchesNamesContainedInListedFiles()
	{
		// Records the matching cases: Cats and BigCats match the listed /BigCats.txt, while Cat
		// and Dogs do not.
		var list = new UnityScript.Lang.Array();
		list.Push("/BigCats.txt");
		Assert.True(Organisation.checkSimilarEntries(list, "Cats"));
		Assert.True(Organisation.checkSimilarEntries(list, "BigCats"));
		Assert.False(Organisation.checkSimilarEntries(list, "Cat"));
		Assert.False(Organisation.checkSimilarEntries(list, "Dogs"));
	}

	[Fact]
	public void SaveFileAndDeleteFileStripSeparatorsAndExtensions()
	{
		string data = StartWithDataFolder();
		Store_src.filesList = new UnityScript.Lang.Array();
		Organisation.SaveFile("x\ty\r", "/Sub.txt", false);
		Assert.True(File.Exists(Path.Combine(data, "Sub.txt")));
		// With empty content and an empty name, SaveFile writes untitled.txt holding four
		// placeholder rows.
		Organisation.SaveFile("", "", false);
		Assert.Equal("?\t?\n?\t?\n?\t?\n?\t?" + Environment.NewLine, File.ReadAllText(Path.Combine(data, "untitled.txt")));
		File.WriteAllText(Path.Combine(data, "Prefs", "Sub.txt"), "1");
		Organisation.DeleteFile("/Sub.txt", true, false);
		Assert.False(File.Exists(Path.Combine(data, "Sub.txt")));
		Assert.False(File.Exists(Path.Combine(data, "Prefs", "Sub.txt")));
		// A name that is only the extension must leave the Prefs folder in place.
		Organisation.DeleteFile("/.txt", true, true);
		Assert.True(Directory.Exists(Path.Combine(data, "Prefs")));
	}
}
