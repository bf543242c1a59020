/*
 * Drives the game end to end through the example host and checks what it prints, the scene,
 * GameManager's statics and the saved preferences file. The constructor points PLAYERPREFS at a
 * fresh temporary path, resets Engine and GameManager and captures console output, so each test
 * starts as a first run unless it writes the file itself. Run starts the host on its first call
 * and returns only the lines printed since. Most assertions compare exact log sequences, so they
 * depend on the frame order of Start, input, Update, coroutines, destroys and level loads.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time; each starts from fresh engine, GameManager and PlayerPrefs.
public class GameTests : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly string prefs = Path.GetTempFileName();

	public GameTests()
	{
		// GetTempFileName creates the file, so it is deleted to let PlayerPrefs see no saved data;
		// Engine.Reset drops the cached prefs, so the next read uses this path.
		File.Delete(prefs);
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		Engine.Reset();
		GameManager.GameEnemies.Clear();
		GameManager.Enemy_to_load = null;
		GameManager.enemies = 0;
		GameManager.CurrentLevel = 0;
		Console.SetOut(output);
	}

	public void Dispose() { File.Delete(prefs); }

	/// <summary>
	/// xUnit makes a new instance for each test, so the host starts once per test.
	/// </summary>
	bool started;

	// Runs the commands through the example host, started on the first call; returns what they printed.
	string Run(params string[] commands)
	{
		// Only the output printed by this call is returned, so lines from earlier calls cannot
		// satisfy an EndsWith.
		int before = output.GetStringBuilder().Length;
		if (!started) Program.Start();
		started = true;
		foreach (string command in commands) Program.Command(command);
		return output.ToString().Substring(before);
	}

	/// <summary>
	/// Searches the live scene only; null when nothing has that name.
	/// </summary>
	static GameObject Named(string name) { return Engine.objects.Find(g => g.name == name); }

	static int LevelOf(string animal) { return GameManager.GameEnemies.Find(a => a.AnimalName == animal).AnimalLevel; }

	[Fact]
	public void StartUpWritesDefaultsOnFirstRun()
	{
		Assert.Contains("AdMob stand-in", Run());
		// On a first run Level is saved empty, yet every animal still starts at level 1.
		Assert.Equal(new[] { "Level=", "Score=0", "Sound=1", "Music=1" }, File.ReadAllLines(prefs));
		Assert.Equal(1, LevelOf("BEAR"));
	}

	[Fact]
	public void StartUpReadsSavedLevels()
	{
		// Saved levels are NAME,level entries, each ended by a bar.
		File.WriteAllText(prefs, "Level=ZEBRA,3|HIPPOPOTAMUS,1|BEAR,2|\n");
		Run();
		Assert.Equal(new[] { 3, 1, 2 }, new[] { LevelOf("ZEBRA"), LevelOf("HIPPOPOTAMUS"), LevelOf("BEAR") });
	}

	[Fact]
	public void PlayLoadsSelection()
	{
		Assert.Contains("LoadingPanel shown\nscene 1 loaded", Run("Play"));
	}

	[Fact]
	public void MusicTogglesPrefsAndVolume()
	{
		Assert.EndsWith("music volume 0\n", Run("Music"));
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.EndsWith("music volume 1\n", Run("Music"));
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
	}

	[Fact]
	public void MoreGamesOpensStore()
	{
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Example+Studio", Run("moregames"));
	}

	[Fact]
	public void EscapeLeavesSceneOrAsksToQuit()
	{
		Run("Play", "key Escape");
		Assert.Equal(0, Application.loadedLevel);
		// Escape from scene 1 goes back to scene 0; there it shows the exit panel, and no hides it
		// without quitting.
		Assert.EndsWith("ExitPanel shown\nExitPanel hidden\n", Run("key Escape", "no"));
		Assert.False(Engine.quit);
		Run("key Escape", "yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MainMenuLoadsSelection()
	{
		Run();
		// Added after the host started and not yet started, so the next frame runs its Start and
		// then its Update, which sees mouse 0.
		new GameObject("Menu").AddComponent<MainMenu>();
		Run("mouse 0");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void SelectionStepsThroughAnimalsAndLevels()
	{
		File.WriteAllText(prefs, "Level=ZEBRA,1|HIPPOPOTAMUS,1|BEAR,2|\nSound=1\n");
		// From ZEBRA, the first right shows HIPPOPOTAMUS and the second BEAR, whose saved level 2
		// enables level2. The right button is then hidden, so the third right finds nothing to
		// click.
		string shown = Run("Play", "right", "right", "right");
		Assert.Contains("right hidden\nplaced BEAR\nAnimalSound plays bear\nlevel2 enabled", shown);
		Assert.EndsWith("no visible, enabled control named right\n", shown);
		Assert.Equal("BEAR", Named("MainPanel").transform.GetChild(0).gameObject.name);
		Assert.Contains("no visible, enabled control named left", Run("left", "left", "left"));
		Assert.Equal("ZEBRA", Named("MainPanel").transform.GetChild(0).gameObject.name);
	}

	[Fact]
	public void LevelSetsHuntAndRefusesLockedLevel()
	{
		File.WriteAllText(prefs, "Level=ZEBRA,3|HIPPOPOTAMUS,1|BEAR,2|\n");
		// HIPPOPOTAMUS is at level 1, so level2 stays disabled; ZEBRA at level 3 then starts scene
		// 3 with 3 enemies and a 50 s clock.
		Assert.EndsWith("no visible, enabled control named level2\n", Run("Play", "right", "SelectButton", "level2"));
		Run("goback", "left", "SelectButton", "level3");
		Assert.Equal(("ZEBRA", 50, 3, 3, 3), (GameManager.Enemy_to_load, GameManager.timmer, GameManager.enemies, GameManager.CurrentLevel, Application.loadedLevel));
		Run("key Escape", "Play", "right", "right", "SelectButton", "level2");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void HuntPlacesAnimalsAndRunsClock()
	{
		File.WriteAllText(prefs, "Level=ZEBRA,3|\n");
		// wait 2 is 20 frames of 0.1 s.
		string shown = Run("Play", "SelectButton", "level3", "wait 2");
		Assert.Contains("Score: Prey left : 3\nTime: Time : 50", shown);
		Assert.EndsWith("Time: Time : 49\n", shown);
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("enemy").Length);
	}

	[Fact]
	public void ShotKillsOnlyAnimalInLine()
	{
		Assert.Contains("Gun animation reload", Run("Play", "SelectButton", "level1", "key R"));
		GameObject zebra = GameObject.FindGameObjectWithTag("enemy");
		// From the camera at (0, 1, 0) along +z, an animal at (3, 1, 20) is 20 along the ray, and
		// its squared distance off the ray, 409 - 400 = 9, exceeds the radius squared of 1, so the
		// shot misses. At (0, 1, 20) that distance is 0, so it is hit at 19.
		zebra.transform.position = new Vector3(3, 1, 20);
		Assert.Equal("Gun animation fire\n", Run("Fire"));
		Assert.Equal(1, GameManager.enemies);
		zebra.transform.position = new Vector3(0, 1, 20);
		Assert.Contains("Gun animation fire\nScore: Prey left : 0", Run("Fire"));
		Assert.Contains("Gun animation idle", Run("wait 1"));
	}

	[Fact]
	public void ZoomTogglesScope()
	{
		Run("Play", "SelectButton", "level1", "Zoom");
		Camera view = Named("Camera").GetComponent<Camera>();
		// Zoom sets the view to 11, the camera to local z 4 and shows the scope; a one-frame mouse
		// 1 undoes it, and a two-frame hold ends zoomed again.
		Assert.Equal((11f, 4f, true), (view.fieldOfView, view.transform.localPosition.z, Named("Scope").GetComponent<MeshRenderer>().enabled));
		Run("mouse 1");
		Assert.Equal((60f, 0f), (view.fieldOfView, view.transform.localPosition.z));
		Run("mouse 1 2");
		Assert.Equal(11f, view.fieldOfView);
	}

	[Fact]
	public void WinUnlocksNextLevelAndReturnsToIt()
	{
		string shown = Run("Play", "SelectButton", "level1", "Fire", "wait 6");
		Assert.Contains("Comment: TARGET ACHIEVED", shown);
		// Winning level 1 with ZEBRA raises it to 2 and leaves the other animals at 1.
		Assert.Equal("ZEBRA,2|HIPPOPOTAMUS,1|BEAR,1|", PlayerPrefs.GetString("Level"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Named("LevelPanel").GetComponent<dfPanel>().IsVisible);
	}

	[Fact]
	public void LevelUnlocksOnlyFromTheTopLevelAndStopsAtFive()
	{
		GameManager.set_all_Animals();
		GameManager.Enemy_to_load = "BEAR";
		GameManager.Set_Player_Data();
		foreach (int played in new[] { 1, 1, 2, 3, 4, 5 })
		{
			GameManager.CurrentLevel = played;
			// BEAR starts at level 1, and six saves from levels 1, 1, 2, 3, 4 and 5 leave it at 5.
			// A later save from level 1 keeps it at 5 and leaves the other animals untouched.
			GameManager.Save_Score();
		}
		Assert.Equal(5, LevelOf("BEAR"));
		GameManager.CurrentLevel = 1;
		GameManager.Save_Score();
		Assert.Equal("ZEBRA,1|HIPPOPOTAMUS,1|BEAR,5|", PlayerPrefs.GetString("Level"));
	}

	[Fact]
	public void TimeOutLosesWithoutUnlocking()
	{
		// wait 76 is 760 frames, enough for the clock to reach 0 and the loss to show;
		// HIPPOPOTAMUS stays at level 1.
		string shown = Run("Play", "right", "SelectButton", "level1", "wait 76");
		Assert.Contains("Time: Time : 1\nTime: Time : 0", shown);
		Assert.Contains("Score: You Lose !", shown);
		Assert.Contains("Comment: TIME ENDED", shown);
		Assert.Equal((1, 1), (Application.loadedLevel, LevelOf("HIPPOPOTAMUS")));
	}

	[Fact]
	public void ChargeKillsPlayerAndRestartStillWorks()
	{
		// charge moves the nearest animal onto the player and sends the collision. Death leaves
		// the time scale at 0 and removes the player; Restart reloads scene 2 at scale 1, with the
		// clock running from 70.
		string shown = Run("Play", "right", "right", "SelectButton", "level1", "charge", "wait 4");
		Assert.Contains("AttackPanel shown\nblood tween played", shown);
		Assert.Contains("Comment: Died", shown);
		Assert.Equal(0f, Time.timeScale);
		Assert.Null(GameObject.FindGameObjectWithTag("Player"));
		Assert.EndsWith("scene 2 loaded\n", Run("Restart"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains("Time: Time : 70", Run("wait 1"));
	}

	[Fact]
	public void PauseHoldsClockAndHidesButtons()
	{
		// While paused, Fire is hidden and cannot be clicked, and wait 5 leaves the clock alone:
		// it moves again only after Resume. MainMenu from the pause menu returns to scene 0 at
		// scale 1.
		string shown = Run("Play", "SelectButton", "level1", "PauseButton", "Fire", "wait 5", "Resume", "wait 2");
		Assert.Contains("EndPanel tween played\nFire hidden\nZoom hidden\nPauseButton hidden\nno visible, enabled control named Fire", shown);
		Assert.EndsWith("PauseButton shown\nTime: Time : 69\n", shown);
		Assert.Contains("Time: Time : 68", Run("wait 1"));
		Assert.EndsWith("scene 3 loaded\n", Run("PauseButton", "Restart"));
		Assert.Equal(1f, Time.timeScale);
		Run("PauseButton", "MainMenu");
		Assert.Equal((1f, 0), (Time.timeScale, Application.loadedLevel));
	}
}
