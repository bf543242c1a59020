// The example host: does Unity's part for the game. It registers the animal prefabs, builds scenes 0-3
// as the scene files would, runs the frame loop and turns typed commands into clicks and keys.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Runs until a component calls Application.Quit, which sets Engine.quit, or until standard
	/// input ends; each line is trimmed before it is parsed.
	/// </summary>
	public static void Main()
	{
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line.Trim());
	}

	public static void Start()
	{
		// Each prefab gets the enemy tag and a SphereCollider, the only kind of collider
		// Physics.Raycast tests. Resources.Add takes it out of Engine.objects, so it is never
		// updated, found by tag or hit until Instantiate copies it into a scene.
		foreach (string animal in new[] { "ZEBRA", "HIPPOPOTAMUS", "BEAR" })
		{
			GameObject prefab = Go(animal, null, "enemy");
			prefab.AddComponent<SphereCollider>();
			Resources.Add(prefab);
		}
		// The builder must be set before Load, which calls it; the first Frame then runs Start on
		// the menu's behaviours.
		Engine.build = Build;
		Engine.Load(0);
		Engine.Frame(null);
	}

	public static void Command(string line)
	{
		// wait N runs N*10 frames of 0.1 s, so wait 2 advances the clock by 2 s at time scale 1;
		// it returns without the input frame below.
		string[] words = line.Split(' ');
		if (words[0] == "wait")
		{
			for (int i = 0; i < int.Parse(words[1]) * 10; i++) Engine.Frame(null);
			return;
		}
		// key sets a key for one frame only, since Frame clears Engine.key, and a name other than
		// None, Escape or R throws; mouse sets both the one-frame press and held, which stays
		// until the reset at the end.
		if (words[0] == "key") Engine.key = Enum.Parse<KeyCode>(words[1]);
		else if (words[0] == "mouse") Engine.mouse = Engine.held = int.Parse(words[1]);
		// The input runs inside one frame, after Start and before Update, so handlers see the
		// click or key in that same frame; only one-word commands are tried as a control name, so
		// key Escape clicks nothing.
		Engine.Frame(() =>
		{
			if (words[0] == "charge") Charge();
			else if (words.Length == 1 && !dfControl.Click(line)) Console.WriteLine("no visible, enabled control named " + line);
		});
		// `mouse N F` keeps the button held for F frames in all.
		for (int i = 1; words[0] == "mouse" && i < (words.Length > 2 ? int.Parse(words[2]) : 1); i++) Engine.Frame(null);
		// For mouse 1 2 the first frame has mouse and held at 1, so GetMouseButtonDown is true;
		// Frame then clears mouse, so the second frame sees only the held button. Clearing held
		// here lets the next command start with no button down.
		Engine.held = -1;
	}

	// The nearest animal reaches the player; the collision goes to the Player's components.
	static void Charge()
	{
		// Tag lookups skip inactive objects; with no enemy left, FirstOrDefault gives null and
		// nothing happens.
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		GameObject animal = GameObject.FindGameObjectsWithTag("enemy")
			.OrderBy(a => (a.transform.position - player.transform.position).magnitude).FirstOrDefault();
		if (animal == null) return;
		// The animal is moved onto the player before the message; SendMessage calls
		// OnCollisionEnter on each component of the player object that has it and skips the rest.
		animal.transform.position = player.transform.position;
		player.SendMessage("OnCollisionEnter", new Collision { gameObject = animal });
	}

	static GameObject Go(string name, GameObject parent = null, string tag = "Untagged")
	{
		// The constructor adds the object to Engine.objects, so it is live in the current scene at
		// once; setting the parent keeps its world position, here the origin.
		GameObject g = new GameObject(name) { tag = tag };
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	static T Ui<T>(string name, Component parent, bool visible = true, string tag = "Untagged") where T : dfControl, new()
	{
		// Built while Engine.building is set, so the hidden line that IsVisible would log is not
		// printed. A control is clickable only while it and every parent control are visible and
		// enabled.
		T control = Go(name, parent?.gameObject, tag).AddComponent<T>();
		control.IsVisible = visible;
		return control;
	}

	static T Tweened<T>(T control) where T : dfControl
	{
		control.gameObject.AddComponent<dfTweenFloat>();
		return control;
	}

	static AudioSource Music()
	{
		// The object is named music, so volume changes log as music volume; MusicAudio gets the
		// source through its audioClip field.
		AudioSource music = Go("music").AddComponent<AudioSource>();
		music.gameObject.AddComponent<MusicAudio>().audioClip = music;
		return music;
	}

	static void Build(int level)
	{
		// Load clears the scene before calling this, so every scene starts with a fresh UI root
		// panel, ReturnToMainMenu and music object. Level 0 is the menu, 1 the animal selection,
		// and any other level the hunt.
		dfPanel ui = Go("UI").AddComponent<dfPanel>();
		ReturnToMainMenu escape = Go("ReturnToMainMenu").AddComponent<ReturnToMainMenu>();
		AudioSource music = Music();
		if (level == 0)
		{
			Go("FirstRun").AddComponent<FirstRun>().mainMusic = music;
			Ui<dfButton>("Play", ui).gameObject.AddComponent<playEvents>().LoadingPanel = Ui<dfPanel>("LoadingPanel", ui, false);
			Ui<dfButton>("Music", ui).gameObject.AddComponent<musicEvents>();
			Ui<dfButton>("moregames", ui).gameObject.AddComponent<moregamesEvents>();
			// yes and no sit under the hidden exit panel, so they cannot be clicked until it is
			// shown; only the menu sets ExitPanel on ReturnToMainMenu.
			dfPanel exit = Ui<dfPanel>("ExitPanel", ui, false);
			exit.gameObject.AddComponent<ExitPanelEvents>().thisPanel = exit;
			Ui<dfButton>("yes", exit);
			Ui<dfButton>("no", exit);
			escape.ExitPanel = exit;
		}
		else if (level == 1) BuildSelection(ui);
		else BuildHunt(ui);
	}

	static void BuildSelection(dfPanel ui)
	{
		GameObject main = Go("MainPanel");
		main.transform.position = new Vector3(0, 0, 5);
		selectAnimal animals = main.AddComponent<selectAnimal>();
		selection steps = main.AddComponent<selection>();
		dfPanel buttons = Ui<dfPanel>("SelectionPanel", ui);
		dfPanel levels = Ui<dfPanel>("LevelPanel", ui, false);
		steps.AnimalSelectionObject = main;
		steps.left = Ui<dfButton>("left", buttons);
		steps.right = Ui<dfButton>("right", buttons);
		Ui<dfButton>("SelectButton", buttons);
		// Loaded in the order the prefabs were registered; Resources.Load gives null for an
		// unknown name.
		animals.Animals = new[] { "ZEBRA", "HIPPOPOTAMUS", "BEAR" }.Select(n => (GameObject)Resources.Load(n)).ToArray();
		animals.selectionButtonPanel = main.AddComponent<dfPanel>();
		animals.levelPanel = levels;
		// The five level buttons and goback sit under the hidden level panel, so none can be
		// clicked until it is shown.
		animals.level1 = Ui<dfButton>("level1", levels);
		animals.level2 = Ui<dfButton>("level2", levels);
		animals.level3 = Ui<dfButton>("level3", levels);
		animals.level4 = Ui<dfButton>("level4", levels);
		animals.level5 = Ui<dfButton>("level5", levels);
		Ui<dfButton>("goback", levels);
		animals.AnimalSound = Go("AnimalSound").AddComponent<AudioSource>();
		animals.zebra = new AudioClip { name = "zebra" };
		animals.hippo = new AudioClip { name = "hippo" };
		animals.Bear = new AudioClip { name = "bear" };
		// Click calls OnClick on the clicked control's object and then on each parent, so handlers
		// on the UI root receive every button click in the scene.
		selectionEvent events = ui.gameObject.AddComponent<selectionEvent>();
		events.MainPanel = main;
		events.LodingPanel = Ui<dfPanel>("LoadingPanel", ui, false);
		ui.gameObject.AddComponent<SelectAnimalEvent>().levelPanel = levels;
	}

	static void BuildHunt(dfPanel ui)
	{
		// Tagged Player, which Charge and tag lookups use to find it.
		GameObject body = Go("Player", null, "Player");
		player gun = body.AddComponent<player>();
		body.AddComponent<GunHanddle>();
		PlayerData data = body.AddComponent<PlayerData>();
		gun.playerCamera = Go("Camera", body).AddComponent<Camera>();
		gun.playerCamera.transform.localPosition = new Vector3(0, 1, 0);
		gun.GunAnimations = Go("Gun", body).AddComponent<Animation>();
		gun.Zoomin = Go("Scope", body);
		gun.Zoomin.AddComponent<MeshRenderer>();
		gun.Fire = new AnimationClip { name = "fire" };
		gun.Reload = new AnimationClip { name = "reload" };
		gun.Idle = new AnimationClip { name = "idle" };
		for (int i = 1; i <= 5; i++)
		{
			GameObject spawn = Go("SpawnPoint" + i);
			// Spawn points lie on the line x = 0, y = 1, at the camera's height. For example,
			// SpawnPoint1 is at (0, 1, 20), 20 units ahead of the camera at (0, 1, 0).
			spawn.transform.position = new Vector3(0, 1, 10 + 10 * i);
			spawn.AddComponent<LoadAnimal>();
		}
		data.ButtonsPanel = Ui<dfPanel>("ButtonsPanel", ui);
		data.PausePanel = Ui<dfPanel>("PausePanel", ui);
		dfButton[] others = { Ui<dfButton>("Fire", data.ButtonsPanel), Ui<dfButton>("Zoom", data.ButtonsPanel), Ui<dfButton>("PauseButton", data.PausePanel) };
		data.ScopePanel = Ui<dfPanel>("ScopePanel", ui, false);
		Ui<dfLabel>("Score", ui, true, "Score");
		Ui<dfLabel>("Time", ui, true, "Time");
		// The end panel also serves as the pause menu. It is hidden and tagged endgame, so Resume,
		// MainMenu, Restart and Comment under it can be clicked only while it is shown.
		dfPanel end = Tweened(Ui<dfPanel>("EndPanel", ui, false, "endgame"));
		data.ResumeButton = Ui<dfButton>("Resume", end);
		data.mainMenu = Ui<dfButton>("MainMenu", end);
		data.RestartButton = Ui<dfButton>("Restart", end);
		data.CommentLable = Ui<dfLabel>("Comment", end);
		data.FadeOutScreen = Tweened(Ui<dfPanel>("FadeOutScreen", ui));
		data.AttackPanel = Ui<dfPanel>("AttackPanel", ui, false);
		// blood sits under the hidden AttackPanel, so it stays unseen until that panel is shown.
		data.blood = Tweened(Ui<dfTextureSprite>("blood", data.AttackPanel));
		ui.gameObject.AddComponent<InGameEvents>().Player = body;
		PauseMenuScript pause = ui.gameObject.AddComponent<PauseMenuScript>();
		pause.PauseMenu = end;
		pause.otehrButtons = others;
	}
}
