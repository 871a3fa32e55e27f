/*
 * Checks what the menu does across restarts. On the first start it shows only the folder chooser
 * until a folder is selected. Options changed in the menu survive Quit or Escape. Registering with
 * a blank field raises an alert and leaves the copy unregistered. Each test calls Start again to
 * confirm that what went into PlayerPrefs or the data folder is read back on the next launch.
 */
using Player;
using UnityEngine;
using Xunit;

public class MenuStartTests : GameTest
{
	[Fact]
	public void FirstStartAsksForTheDataFolderAndKeepsIt()
	{
		Start();
		string first = Do("show");
		Assert.Contains("window: Choose a folder", first);
		Assert.DoesNotContain("Exercises", first);

		Do("click Select");
		string data = Path.Combine(Home, "VocworldData");
		Assert.True(Directory.Exists(Path.Combine(data, "Prefs")));
		// The template's rows are counted by trimming the trailing separator and splitting on
		// carriage returns; 46 pieces are expected.
		var template = File.ReadAllText(Path.Combine(data, "Template Numbers EN.txt")).Trim().Split('\r');
		Assert.Equal(46, template.Length);
		Assert.Contains("button: Template Numbers EN", Do("show"));

		Start();
		// The chosen folder is stored with a trailing slash, while the data itself lives in its
		// VocworldData subfolder checked above.
		Assert.Equal(Home + "/", PlayerPrefs.GetString("VocworldDataFolder"));
		string again = Do("show");
		Assert.DoesNotContain("Choose a folder", again);
		Assert.Contains("button: Template Numbers EN", again);
	}

	[Fact]
	public void QuitButtonAndEscapeSaveTheOptionsAndEnd()
	{
		StartWithDataFolder();
		Do("click -", "click 27", "click Quit");
		Assert.True(Host.Finished);
		Start();
		Do("show");
		Assert.Equal(27, PlayerPrefs.GetInt("maxTest"));
		Assert.Equal(27, Store_src.maxTestTries);

		Store_src.maxEnergyCount = 9;
		Do("key Escape");
		Assert.True(Host.Finished);
		Start();
		Assert.Equal(9, PlayerPrefs.GetInt("maxEnergy"));
	}

	[Fact]
	public void RegisteringWithAnEmptyFieldShowsTheAlertUntilOk()
	{
		StartWithDataFolder();
		// Only three of the registration fields are filled; the blank fourth field is what brings
		// up the alert.
		Do("type 1 Ada", "type 2 Lovelace", "type 3 ada@example.org");
		Do("click Register");
		string shown = Do("show");
		Assert.Contains("window: !", shown);
		Assert.Contains("label: Please check the entered information.", shown);
		Do("click OK");
		Assert.DoesNotContain("window: !", Do("show"));
		Assert.False(Store_src.registeredOK);
		Assert.Equal(0, PlayerPrefs.GetInt("UnityGraphicsIO"));
	}
}
