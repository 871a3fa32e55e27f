/*
 * Drives level 1 of the game through the host's text commands and checks its rules: the quiz, the
 * stone test, the gates, coconut throwing, the mini games, the raccoon, the glider, the HUD and
 * saving on leave. Most tests begin with Play, which writes the eight-word list Tiere and, where
 * given, a ten-field progress file, then enters the level. Results are read from Store_src and
 * Gameflow.debuginfo, from animation names and sound lines in the command output, and from the
 * files written back. As the SetLernwelt test reads a progress file, its fields hold the word
 * count, the position x, y and z, coconuts, energy, two further numbers, open doors and finished
 * games.
 */
using Player;
using UnityEngine;
using Xunit;

public class GameTests : GameTest
{
	/// <summary>
	/// Text returns the TextMesh text of a named object, and Playing returns the name of its
	/// current animation, which the assertions expect to be null when nothing plays.
	/// </summary>
	static string Text(string name) => ((TextMesh)Object(name).GetComponent(typeof(TextMesh))).text;
	static string Playing(string name) => Object(name).animation.playing;
	/// <summary>
	/// Finds which of the boards Textfeld0 to Textfeld49 shows the word; First throws when no board
	/// shows it.
	/// </summary>
	static int FieldOf(string word) => Enumerable.Range(0, 50).First(i => Text("Textfeld" + i) == word);

	[Fact]
	public void PlayingAnExerciseRewritesItTo50RowsAndStartsAtTheBeginning()
	{
		string data = Play();
		Assert.Equal(1, Application.loadedLevel);
		// The eight lines come back as 50 rows separated by \r, the words repeating from the
		// start, so row 8 is Words[0], Haus again, and each row gets an error count of 0 appended.
		var rows = File.ReadAllText(Path.Combine(data, "Tiere.txt")).TrimEnd().Split('\r');
		Assert.Equal(50, rows.Length);
		Assert.Equal("Haus\thouse\t0", rows[0]);
		Assert.Equal("Haus\thouse\t0", rows[8]);
		// With no progress file the player starts at (308, 52, 349.5) with 4 coconuts and 2
		// energy.
		Assert.Equal(new Vector3(308, 52, 349.5f), Object("First Person Controller").transform.position);
		Assert.Equal((4, 2), (Store_src.cocosCount, Store_src.energyCount));
		// Only seven boards show words, so Textfeld7 stays empty even though the list has eight.
		Assert.Equal(Words.Take(7), Enumerable.Range(0, 7).Select(i => Text("Textfeld" + i)));
		Assert.Equal("", Text("Textfeld7"));
		Assert.Equal((WrapMode.Loop, "GULL"), (Object("GULL").animation.wrapMode, Playing("GULL")));
	}

	[Fact]
	public void WalkUpQuizGivesAndTakesEnergy()
	{
		Play();
		// The start lies in area 11, where the prompt is the translation and Answer types actVoc.
		Assert.Equal(11, Store_src.actArea);
		string prompt = Translations[Store_src.actVocInt];
		Assert.Contains("label: " + prompt, Do("show"));
		Answer();
		// A right answer raises energy from 2 to 3 and moves to another word; a wrong one takes it
		// back down to 2.
		Assert.Equal(3, Store_src.energyCount);
		Assert.NotEqual(prompt, Translations[Store_src.actVocInt]);
		Answer("falsch");
		Assert.Equal(2, Store_src.energyCount);
	}

	[Fact]
	public void StoneTestCostsCoconutsCountsErrorsAndWarnsWhenEmpty()
	{
		Play();
		// 365 52 430 is the stone, area 12, whose text shows the asked word's translation.
		Do("move 365 52 430", "show");
		Assert.Equal(12, Store_src.actArea);
		int asked = Store_src.actVocInt;
		Assert.Equal(Translations[asked], Text("InfostoneText01"));
		Answer();
		// Every stone answer costs a coconut, right or wrong: 4 becomes 3 after the right one,
		// then two wrong ones leave 1, raise that word's editC to 2 and keep the same word asked.
		Assert.Equal(3, Store_src.cocosCount);
		asked = Store_src.actVocInt;
		Answer("falsch");
		Answer("falsch");
		Assert.Equal((1, 2), (Store_src.cocosCount, Convert.ToInt32(Store_src.editC[asked])));
		Assert.Equal(asked, Store_src.actVocInt);
		Answer("falsch");
		Assert.Equal(0, Store_src.cocosCount);
		string next = Store_src.actVoc;
		Answer();
		// With 0 coconuts a further answer only shows the coconut warning and leaves the asked
		// word unchanged.
		Assert.Contains("label: " + lang_src.alarmKokosnuesse, Do("show"));
		Assert.Equal(next, Store_src.actVoc);
	}

	[Fact]
	public void GatesOpenWithEnoughTestsAndEnergyAndLaterOnesNeedRegistration()
	{
		// This progress puts the player at the stone with 20 coconuts, 5 energy and no door open.
		Play("8\r365\r52\r430\r20\r5\r0\r0\r0\r0");
		// Lowering the limits means two tests suffice and energy 9 is the bar, so with energy 5
		// the energy alarm shows and Stamm01 stays shut.
		Store_src.maxTestTries = 2;
		Store_src.maxEnergyCount = 9;
		Do("move 365 52 430", "show");
		Answer();
		Answer();
		Assert.Contains("label: " + lang_src.alarmEnergie.Replace("\n", "\\n"), Do("show"));
		Assert.Null(Playing("Stamm01"));
		// With energy 9 one more answer opens Stamm01, counts one open door and uses up all the
		// energy, leaving 0.
		Store_src.energyCount = 9;
		Do("click OK");
		Answer();
		Assert.Equal(("Stamm01", 1, 0), (Playing("Stamm01"), Store_src.openDoors, Store_src.energyCount));

		// editC[3] = 2 marks Katze as weak. At 930 52 1460 the later gate answers with regNeeded
		// until registeredOK is set, then both door halves play and openDoors reads 3.
		Store_src.editC[3] = 2;
		Store_src.energyCount = 20;
		Do("move 930 52 1460", "show");
		Answer();
		Answer();
		Assert.Equal(lang_src.regNeeded, Gameflow.debuginfo);
		Assert.Null(Playing("Doorleft"));
		Store_src.registeredOK = true;
		Answer();
		Assert.Equal(("Doorleft", "Doorright", 3), (Playing("Doorleft"), Playing("Doorright"), Store_src.openDoors));
		// Opening that gate has copied the weak word at index 3, Katze and cat, into the last
		// slot, 49.
		Assert.Equal(("Katze", "cat"), ((string)Store_src.editA[49], (string)Store_src.editB[49]));
	}

	[Fact]
	public void ThrowingClonesACoconutOncePerSecondThatIsGoneAfter50Seconds()
	{
		Play();
		// One Fire1 press makes one coconut clone and costs one coconut, 4 becoming 3.
		Do("button Fire1");
		Assert.Single(Engine.Objects, g => g.name == "coconut");
		Assert.Equal((3, 1), (Store_src.cocosCount, Store_src.cocosThrowCount));
		// A second press in the same second is ignored; after wait 1 the next throw counts,
		// leaving 2 coconuts with 2 thrown.
		Do("button Fire1");
		Assert.Equal(3, Store_src.cocosCount);
		Do("wait 1", "button Fire1");
		Assert.Equal((2, 2), (Store_src.cocosCount, Store_src.cocosThrowCount));
		Assert.Contains("sound: coconut plays hitSound", Do("hit Schildkroete"));
		// A thrown coconut is gone 50 seconds later.
		Do("wait 50");
		Assert.DoesNotContain(Engine.Objects, g => g.name == "coconut");
	}

	[Fact]
	public void HittingTheAskedWordGivesCoconutsAndPlaysItsRecording()
	{
		string data = StartWithDataFolder();
		Directory.CreateDirectory(Path.Combine(data, "Tiere"));
		// The recordings 01.ogg to 08.ogg go in a folder named after the list, one per line, and
		// their presence turns audioActiv on.
		for (int i = 1; i <= 8; i++) File.Copy(Path.Combine(AppContext.BaseDirectory, "data", "voice.ogg"), Path.Combine(data, "Tiere", $"{i:00}.ogg"));
		Play();
		Assert.True(Store_src.audioActiv);
		string asked = Store_src.actVoc;
		Do("button Fire1");
		string other = Words.First(w => w != asked);
		// Hitting another word's board only plays hitSound and gives nothing.
		Assert.Contains("plays hitSound", Do("hit Textfeld" + FieldOf(other)));
		Assert.Equal(3, Store_src.cocosCount);
		// Hitting the asked word's board gives 2 coconuts, 3 becoming 5, and plays its line's
		// file; if the asked word were Hund, at index 2, the file would be 03.ogg.
		string played = Do("hit Textfeld" + FieldOf(asked), "show");
		Assert.Equal(5, Store_src.cocosCount);
		Assert.Contains($"sound: audioPlayer plays {Array.IndexOf(Words, asked) + 1:00}.ogg", played);
		Do("wait 1");
		// The audio player object is gone one second later.
		Assert.Null(Object("audioPlayer"));

		// Once Textfeld1 shows the asked word, a hit sends it down with Zdown, and 3.1 seconds
		// later it plays Zreset; each throw needs its own wait 1 first.
		Store_src.actVoc = Text("Textfeld1");
		Do("wait 1", "button Fire1", "hit Textfeld1");
		Assert.Equal("Zdown", Playing("Textfeld1"));
		Do("wait 3.1");
		Assert.Equal("Zreset", Playing("Textfeld1"));
		Store_src.actVoc = Text("Textfeld1");
		Do("wait 1", "button Fire1", "hit Textfeld1", "wait 1");
		Assert.Equal("Zdown", Playing("Textfeld1"));
		// While Textfeld1 is down, hitting Textfeld2 clones an explosion.
		Do("button Fire1", "hit Textfeld2");
		Assert.Contains(Engine.Objects, g => g.name == "explosion(Clone)");
		Do("wait 1", "button Fire1", "hit Schildkroete");
		Assert.Equal("Schildkroete", Playing("Schildkroete"));
	}

	[Fact]
	public void FlipperCountsThrowsScoresAndClosesForGood()
	{
		// This progress gives 10 coconuts and one open door.
		Play("8\r308\r52\r349.5\r10\r2\r0\r0\r1\r0");
		Do("move 500 52 300", "enter Flipper", "show");
		// The label counts the throws left, 5 on entering and 4 after one throw.
		Assert.Contains("label: 5", Do("show"));
		Assert.Equal(lang_src.infoFlipper, Gameflow.debuginfo);
		Assert.Equal("FlipperOpen", Playing("Flipper"));
		Do("button Fire1", "hit FlipperTor");
		// A hit on FlipperTor gives 3 coconuts, 10 becoming 13.
		Assert.Equal(13, Store_src.cocosCount);
		Assert.Contains("label: 4", Do("show"));
		Do("exit Flipper");
		// Leaving closes the flipper and ends playingGame.
		Assert.Equal("FlipperClose", Playing("Flipper"));
		Assert.False(Store_src.playingGame);
		Do("enter Flipper");
		for (int i = 0; i < 3; i++) Do("wait 1", "button Fire1");
		// The fifth throw is counted after the flipper's Update, so its OnGUI sees it first.
		Store_src.cocosThrowCount++;
		((srcFlipper)Object("Flipper").GetComponent(typeof(srcFlipper))).OnGUI();
		// With the fifth throw counted, the flipper closes 7.1 seconds later and counts one
		// finished game, and entering again no longer opens it.
		Do("wait 7.1");
		Assert.Equal(("FlipperClose", 1, false), (Playing("Flipper"), Store_src.finishedGames, Store_src.playingGame));
		Do("enter Flipper");
		Assert.Equal("FlipperClose", Playing("Flipper"));
	}

	[Fact]
	public void WindmillRotatesWhilePlayedAndScoresOnItsBlade()
	{
		Play("8\r308\r52\r349.5\r10\r2\r0\r0\r1\r0");
		// Entering starts the rotor, a hit on a blade gives 3 coconuts (10 becoming 13), leaving
		// stops the rotor within a second, and entering again restarts it.
		Do("move 500 52 300", "enter Windrad");
		Assert.Equal("WindradRotation", Playing("Windrad Rotor"));
		Do("button Fire1", "hit WindradSchaufel");
		Assert.Equal(13, Store_src.cocosCount);
		Do("exit Windrad", "wait 1");
		Assert.Null(Playing("Windrad Rotor"));
		Do("enter Windrad");
		Assert.Equal("WindradRotation", Playing("Windrad Rotor"));
	}

	[Fact]
	public void ChannelGameEndsFiveThrowsAfterEntering()
	{
		Play("8\r308\r52\r349.5\r10\r2\r0\r0\r1\r0");
		// Five throws made before entering do not count toward the game's end.
		for (int i = 0; i < 5; i++) Do("wait 1", "button Fire1");
		Do("move 500 52 300", "enter Rinnen");
		Assert.Equal(lang_src.infoRinnen, Gameflow.debuginfo);
		// After five throws inside, the game is still running; 45.1 seconds later it counts one
		// finished game and playingGame turns false.
		for (int i = 0; i < 5; i++) Do("wait 1", "button Fire1");
		Assert.True(Store_src.playingGame);
		Do("wait 45.1");
		Assert.Equal((1, false), (Store_src.finishedGames, Store_src.playingGame));
	}

	[Fact]
	public void RaccoonComesStealsFourCoconutsAndGoesHome()
	{
		Play("8\r308\r52\r349.5\r12\r2\r0\r0\r0\r0");
		GameObject racoon = null;
		// The raccoon appears at random, so this loop stands at 480 52 560 up to six times,
		// waiting 10 seconds and then 36 more whenever it has not come.
		for (int i = 0; i < 6 && racoon == null; i++)
		{
			Do("move 480 52 560", "wait 10");
			racoon = Object("racoon");
			if (racoon == null) Do("wait 36");
		}
		Assert.NotNull(racoon);
		Assert.Contains(AffenMove.startPunkt, new[] { new Vector3(486, 13.3f, 350), new Vector3(703, 47, 580), new Vector3(320, 19, 590), new Vector3(616, 50, 479) });
		var at = racoon.transform.position;
		// Standing 5 and 30 units off the raccoon, within 4 seconds it takes four coconuts, 12
		// becoming 8, and 25 seconds later it has gone home.
		Do($"move {at.x + 5} {at.y} {at.z + 30}", "wait 4");
		Assert.Equal(8, Store_src.cocosCount);
		Do("wait 25");
		Assert.Null(Object("racoon"));
	}

	[Fact]
	public void RaccoonHitByACoconutFleesAndGivesOneBack()
	{
		Play("8\r308\r52\r349.5\r12\r2\r0\r0\r0\r0");
		while (Object("racoon") == null) Do("move 480 52 560", "wait 1");
		// Placed 200 units from its start point, the raccoon is far enough to be hit; the throw
		// costs one coconut and the hit gives one back, so 12 stays 12.
		Object("racoon").transform.position = AffenMove.startPunkt + new Vector3(0, 0, 200);
		Do("button Fire1", "hit racoon");
		Assert.Equal(12, Store_src.cocosCount);
		// toMe false means it has turned to flee, and it still exists 1.5 seconds later.
		Assert.False(((AffenMove)Object("racoon").GetComponent(typeof(AffenMove))).toMe);
		Do("wait 1.5");
		Assert.NotNull(Object("racoon"));
	}

	[Fact]
	public void GliderLandsOutsideTheThermalAndRisesInsideItUntilSpace()
	{
		Play();
		var player = Object("First Person Controller").transform;
		var motor = (CharacterMotor)Object("First Person Controller").GetComponent(typeof(CharacterMotor));
		// Entering the glider parents it to the player and takes control away. Outside the thermal
		// it lets go after 3 seconds, with the player still at height 100.
		Do("move 600 100 600", "enter Glider");
		Assert.Equal(player, Object("Glider").transform.parent);
		Assert.False(motor.canControl);
		Do("show");
		Assert.Equal(lang_src.gliderLoesen, Gameflow.debuginfo);
		Do("wait 3");
		Assert.True(motor.canControl);
		Assert.Null(Object("Glider").transform.parent);
		Assert.Equal((lang_src.einfuehrungEnde, 100f), (Gameflow.debuginfo, MathF.Round(player.position.y)));

		// At 800 100 1000, inside the thermal, the glider still holds after 3 seconds and has
		// lifted the player above 130, until Space lets go.
		Do("move 800 100 1000", "enter Glider", "wait 3");
		Assert.Equal(player, Object("Glider").transform.parent);
		Assert.False(motor.canControl);
		Assert.True(player.position.y > 130);
		Do("key Space");
		Assert.True(motor.canControl);
		Assert.Null(Object("Glider").transform.parent);
		Assert.Equal(lang_src.einfuehrungEnde, Gameflow.debuginfo);
	}

	[Fact]
	public void WalkingAndSwimmingSetSoundAndSpeed()
	{
		Play();
		var motor = (CharacterMotor)Object("First Person Controller").GetComponent(typeof(CharacterMotor));
		// Walking plays walkSound at forward speed 15; at height 5, swimming plays swimmSound at
		// speed 2.
		Assert.Contains("plays walkSound", Do("button Horizontal"));
		Assert.Equal(15, motor.movement.maxForwardSpeed);
		Assert.Contains("plays swimmSound", Do("move 300 5 300", "button Vertical"));
		Assert.Equal(2, motor.movement.maxForwardSpeed);
	}

	[Fact]
	public void HudShowsCountersTogglesThePromptAndTypesSpecialCharacters()
	{
		Play();
		string hud = Do("show");
		// The HUD shows Points, Energy and minutes, plus one red coconut icon per coconut, 4 here.
		Assert.Contains("label: Points  4", hud);
		Assert.Contains("label: Energy  2", hud);
		Assert.Contains("label: Min.  0", hud);
		Assert.Equal(4, Count(hud, "image: kokosnussIconRed"));
		string prompt = Translations[Store_src.actVocInt];
		Assert.Equal(1, Count(hud, "label: " + prompt));
		// Clicking HUD shows the prompt a second time.
		Do("click HUD");
		Assert.Equal(2, Count(Do("show"), "label: " + prompt));
		// es opens the Spanish characters, and clicking ñ puts it into enterTextfield.
		Do("click es");
		Assert.Contains("button: ñ", Do("show"));
		Do("click ñ");
		Assert.Equal("ñ", Gameflow.enterTextfield);
	}

	[Fact]
	public void LeavingSavesTheExerciseAndProgressAndPlayingAgainResumes()
	{
		// This progress has 6 coconuts, 3 energy, 120 in the seventh field and one open door, so
		// Stamm01 is already open.
		string data = Play("8\r308\r52\r349.5\r6\r3\r120\r0\r1\r0");
		Assert.Equal("Stamm01", Playing("Stamm01"));
		// The 30-second wait reappears in the saved seventh field, 120 becoming 150, and the wrong
		// stone answer takes coconuts from 6 to 5.
		Do("wait 30", "move 365 52 430", "show");
		Answer("falsch");
		int missed = Store_src.actVocInt;
		// Overview returns to level 0 and writes both files: the missed word's row ends in error
		// count 1, and the progress holds the stone's position.
		Do("click Overview");
		Assert.Equal(0, Application.loadedLevel);
		var rows = File.ReadAllText(Path.Combine(data, "Tiere.txt")).TrimEnd().Split('\r');
		Assert.Equal(50, rows.Length);
		Assert.EndsWith("\t1", rows[missed]);
		var progress = File.ReadAllText(Path.Combine(data, "Prefs", "Tiere.txt")).TrimEnd().Split('\r');
		Assert.Equal(new[] { "8", "365", "52", "430", "5", "3", "150", "12", "1", "0" }, progress);

		// Playing again restores the stone position, the open gate and the 5 coconuts.
		Do("click Tiere", "show");
		Assert.Equal(new Vector3(365, 52, 430), Object("First Person Controller").transform.position);
		Assert.Equal(("Stamm01", 5), (Playing("Stamm01"), Store_src.cocosCount));

		Answer("falsch");
		missed = Store_src.actVocInt;
		int errors = Convert.ToInt32(Store_src.editC[missed]);
		// Quit ends the host and saves the same way: the missed word's error count is written, and
		// one more wrong answer leaves 4 coconuts.
		ClickLast("Quit");
		Assert.True(Host.Finished);
		Assert.EndsWith("\t" + errors, File.ReadAllText(Path.Combine(data, "Tiere.txt")).Split('\r')[missed]);
		Assert.Equal("4", File.ReadAllText(Path.Combine(data, "Prefs", "Tiere.txt")).Split('\r')[4]);
	}

	[Fact]
	public void EscapeSavesTheProgressAndQuits()
	{
		string data = Play();
		// Escape saves the progress, including the x position 365, and quits.
		Do("move 365 52 430", "show", "key Escape");
		Assert.True(Host.Finished);
		Assert.Equal("365", File.ReadAllText(Path.Combine(data, "Prefs", "Tiere.txt")).Split('\r')[1]);
	}

	[Fact]
	public void SetLernweltLoadsPrefsFromDocumentsAndLoopsGhosts()
	{
		Play();
		// loadPrefs reads the file named by titelDerUebung from
		// HOME/Documents/Documents/VocworldData/Prefs.
		string prefs = Path.Combine(Home, "Documents", "Documents", "VocworldData", "Prefs");
		Directory.CreateDirectory(prefs);
		File.WriteAllText(Path.Combine(prefs, "Tiere.txt"), "9\r1.5\r2\r3\r4\r5\r6\r7\r2\r1");
		Store_src.titelDerUebung = "Tiere.txt";
		SetLernwelt.loadPrefs();
		Assert.Equal((9, 1.5f, 4, 5, 2, 1), (Store_src.endOfVocables, Store_src.wo.x, Store_src.cocosCount, Store_src.energyCount, Store_src.openDoors, Store_src.finishedGames));
		// moveGhosts sets all eight ghosts, Ghost01 to Ghost08, to loop.
		SetLernwelt.moveGhosts();
		Assert.All(Enumerable.Range(1, 8), i => Assert.Equal(WrapMode.Loop, Object("Ghost0" + i).animation.wrapMode));
	}
}

public class GameRuleTests : GameTest
{
	[Fact]
	public void FormatTextBreaksAtSpacesPast15CharactersOnly()
	{
		// Breaks fall only at spaces: 11 characters stay on one line, the 21-letter word is
		// followed by a break, and a 34-letter word with no space stays whole.
		Assert.Equal("short words", TextManipulation.formatText("short words"));
		Assert.Equal("the quick brown\nfox jumps over\nthe lazy dog", TextManipulation.formatText("the quick brown fox jumps over the lazy dog"));
		Assert.Equal("Donaudampfschifffahrt\nist lang", TextManipulation.formatText("Donaudampfschifffahrt ist lang"));
		Assert.Equal("Donaudampfschifffahrtsgesellschaft", TextManipulation.formatText("Donaudampfschifffahrtsgesellschaft"));
	}

	[Fact]
	public void AnswersMatchIgnoringSpacesAndLineBreaksButNotCase()
	{
		Play();
		var flow = (Gameflow)Object("Level").GetComponent(typeof(Gameflow));
		// compareCleanStrings ignores spaces and line breaks, so formatted text still matches, but
		// it tells case apart and counts a tab.
		Assert.True(flow.compareCleanStrings("the quick brown fox", TextManipulation.formatText("the quick brown fox")));
		Assert.True(flow.compareCleanStrings("thequick brown", "the quick\nbrown"));
		Assert.False(flow.compareCleanStrings("Haus", "haus"));
		Assert.False(flow.compareCleanStrings("Haus\t", "Haus"));
	}

	[Fact]
	public void LateStonePromptsComeFromTheWeakWords()
	{
		Play();
		// Marking words 20 and 30 as weak and allowing four tries, the first stone prompt comes
		// from the first seven words and the third from the weak ones.
		Store_src.editC[20] = 1;
		Store_src.editC[30] = 2;
		Store_src.maxTestTries = 4;
		Store_src.cocosCount = 10;
		Do("move 365 52 430", "show");
		Answer();
		Assert.InRange(Store_src.actVocInt, 0, 6);
		Answer();
		Answer();
		Assert.Contains(Store_src.actVocInt, new[] { 20, 30 });
	}

	[Fact]
	public void WrongWordsAreCopiedIntoTheFreeReviewSlots()
	{
		// Play is not called; all 50 slots are filled directly, with words 5 and 9 marked as weak.
		for (int i = 0; i < 50; i++) { Store_src.editA[i] = "a" + i; Store_src.editB[i] = "b" + i; Store_src.editC[i] = 0; }
		// An error count stored as the string "2" counts just as an int does.
		Store_src.editC[5] = "2";
		Store_src.editC[9] = 1;
		Store_src.actArea = 32;
		Store_src.endOfVocables = 8;
		// In area 32 with 8 words, the weak words are copied from the end, word 5 into slot 49 and
		// word 9 into slot 48, even though 9 lies past endOfVocables.
		Vocabulary.setWrongVocabulary();
		Assert.Equal(("a5", "b5", "a9"), ((string)Store_src.editA[49], (string)Store_src.editB[49], (string)Store_src.editA[48]));

		Store_src.editA[49] = "a49";
		// With endOfVocables at 48, slot 49 keeps its own word.
		Store_src.endOfVocables = 48;
		Vocabulary.setWrongVocabulary();
		Assert.Equal("a49", Store_src.editA[49]);
	}

	[Fact]
	public void AreasEndAtTheirBounds()
	{
		Play("8\r308\r52\r349.5\r20\r2\r0\r0\r0\r0");
		(string at, int area)[] cases = { ("300.5 52 340.5", 11), ("300 52 340.5", 0), ("379.9 52 444.9", 12), ("380 52 430", 0), ("735 52 631", 21), ("1247 52 1370", 71), ("1227 52 1306", 72) };
		foreach (var (at, area) in cases)
		{
			Do("move " + at, "show");
			Assert.Equal(area, Store_src.actArea);
		}
		// At 480/560 the raccoon turns active only below height 60: 59.9 turns it on, 60 does not.
		Do("move 480 60 560", "show");
		Assert.False(Store_src.racoonActiv);
		Do("move 480 59.9 560", "show");
		Assert.True(Store_src.racoonActiv);
	}
}
