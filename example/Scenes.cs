/*
 * Fills Host.Scenes with a builder for each scene name; Host.Load runs the builder and wakes each
 * script it added only after the builder has set all their fields. A menu scene is one script with
 * its styles, textures and click sound. Every level goes through Level, whose type arguments pick
 * the pause, ghost-count, health and game-over scripts and whose boss flag swaps in the boss grid,
 * spawner and scoring scripts and adds Boss's objects. Templates made here leave the scene; only
 * copies that scripts make of them run.
 */
using UnityEngine;

// Builds the scene each name stands for, as Unity loads it: the game's own scripts on plain objects,
// wired as their fields say. Where a script leaves a value to the inspector, a plain one is set.
public static class Scenes {

	/// <summary>
	/// An index into this array is also the colour number Scoring switches on, and it follows the
	/// order of shotPrefab to shotPrefab4.
	/// </summary>
	static readonly string[] Colours = { "Green", "Red", "Yellow", "Purple" };

	public static void Register () {
		// Host.Reset leaves this dictionary alone, so each Start writes the same keys again.
		Host.Scenes["menu"] = Menu;
		Host.Scenes["easyhard"] = () => {
			EasyHard m = new GameObject("easyhard").AddComponent<EasyHard>();
			m.BackgroundImage = Asset<Texture>("background");
			m.Style1 = Style("Easy");
			m.Style2 = Style("Hard");
			m.buttonclick = Asset<AudioClip>("click");
		};
		Host.Scenes["tut1"] = () => {
			TutMenu1 m = new GameObject("tut1").AddComponent<TutMenu1>();
			m.buttonimage = Asset<Texture>("tutorial1");
			m.img1 = Style("Menu");
			m.img2 = Style("Next");
			m.buttonclick = Asset<AudioClip>("click");
		};
		Host.Scenes["tut2"] = () => {
			TutMenu2 m = new GameObject("tut2").AddComponent<TutMenu2>();
			m.buttonimage = Asset<Texture>("tutorial2");
			m.img1 = Style("Back");
			m.img2 = Style("Next");
			m.buttonclick = Asset<AudioClip>("click");
		};
		Host.Scenes["tut3"] = () => {
			TutMenu3 m = new GameObject("tut3").AddComponent<TutMenu3>();
			m.buttonimage = Asset<Texture>("tutorial3");
			m.img1 = Style("Back");
			m.buttonclick = Asset<AudioClip>("click");
		};
		Host.Scenes["credits"] = () => {
			MenuCredits m = new GameObject("credits").AddComponent<MenuCredits>();
			m.img1 = Style("Back");
			m.buttonclick = Asset<AudioClip>("click");
		};
		Host.Scenes["leaderboard"] = () => {
			MenuController2 m = new GameObject("leaderboard").AddComponent<MenuController2>();
			m.button = Asset<AudioClip>("click");
			m.font = Asset<Font>("font");
		};
		// The type arguments name that level's pause, ghost-counter, health and game-over classes;
		// the two boss scenes differ only in health and game-over.
		Host.Scenes["run with group art"] = () => Level<PauseMenu, GhostAdd, PlayerHealthSC, GameOverGUI>(false);
		Host.Scenes["level1 hard"] = () => Level<PauseMenu1, GhostAdd3, PlayerHealthSCLevel1Hard, GameOverGUILevel1Hard>(false);
		Host.Scenes["level2"] = () => Level<PauseMenu2, GhostAdd2, PlayerHealthSCLevel2, GameOverGUILevel2>(false);
		Host.Scenes["level2 hard"] = () => Level<PauseMenu3, GhostAdd4, PlayerHealthSCLevel2Hard, GameOverGUILevel2Hard>(false);
		Host.Scenes["boss"] = () => Level<BossPause, GhostAddBoss, PlayerHealthSCBoss, GameOverGUIBoss>(true);
		Host.Scenes["boss hard"] = () => Level<BossPause, GhostAddBoss, PlayerHealthSCBossHard, GameOverGUIBossHard>(true);
	}

	static void Menu () {
		MainMenu1 m = new GameObject("menu").AddComponent<MainMenu1>();
		m.BackgroundImage = Asset<Texture>("background");
		m.Style1 = Style("Play");
		m.Style2 = Style("Tutorial");
		m.Style3 = Style("Credits");
		m.Style4 = Style("Quit");
		// All four buttons share x 0.4, and their y values step by 0.1 from 0.4 to 0.7.
		m.x1 = m.x2 = m.x3 = m.x4 = 0.4f;
		m.y1 = 0.4f;
		m.y2 = 0.5f;
		m.y3 = 0.6f;
		m.y4 = 0.7f;
		m.buttonclick = Asset<AudioClip>("click");
		// Of the scenes built here, only the menu adds a LoadingScreen.
		new GameObject("LoadingScreen").AddComponent<LoadingScreen>().texture = Asset<Texture2D>("loading");
	}

	// A level or, with boss, a boss fight; they differ only in the classes named and the boss's own
	// objects. The launcher at the lower left aims up and right at the grid; the runner's lane lies
	// below the field.
	static void Level<TPause, TGhosts, THealth, TOver> (bool boss)
		where TPause : MonoBehaviour, new() where TGhosts : MonoBehaviour, new()
		where THealth : MonoBehaviour, new() where TOver : MonoBehaviour, new() {
		GameObject camera = new GameObject("camera");
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);

		new GameObject("score").AddComponent<GUIText>().gameObject.AddComponent<Score>();
		new GameObject("highscore").AddComponent<GUIText>().gameObject.AddComponent<ScoreScript>();
		new GameObject("misses").AddComponent<GUIText>().gameObject.AddComponent<MissCounter>();
		new GameObject("ghosts").AddComponent<GUIText>().gameObject.AddComponent<TGhosts>();

		GameObject pause = new GameObject("pause");
		dynamic pauseMenu = pause.AddComponent<TPause>();
		pauseMenu.font = Asset<Font>("font");

		GameObject arrow = new GameObject("arrow");
		arrow.transform.position = new Vector3(-6, -4, 0);
		arrow.transform.Rotate(0, 0, 20);
		arrow.AddComponent<Ctrl>();
		arrow.AddComponent<ExampleClass>();
		ArrowControllerScript launcher = arrow.AddComponent<ArrowControllerScript>();

		GameObject timer = new GameObject("timer");
		timer.AddComponent<GUIText>();
		Timer countdown = timer.AddComponent<Timer>();
		countdown.death = Asset<AudioClip>("death");
		countdown.arrow = arrow;
		countdown.pause = pause;
		GameOver<GameOverGUI>(timer);

		// The ghosts the launcher fires and the grid's ghosts, one of each colour.
		Transform[] shots = new Transform[4];
		GameObject[] cells = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			// Template tags each object with its own name and takes it out of the scene, so these
			// eight get no Awake and no frames until a script copies them.
			GameObject shot = Template(Colours[i] + "Ghost", 0.8f);
			shot.AddComponent<Rigidbody2D>();
			shot.AddComponent<Movement>().speed = 10;
			shot.AddComponent<Angle>();
			shots[i] = shot.transform;
			cells[i] = Template(Colours[i] + "GhostGrid", 0.8f);
		}
		// Each colour's scoring script, with the grid ghosts of the other colours in the order it
		// names them (newghost2..4).
		int[][] others = { new[] { 3, 2, 1 }, new[] { 0, 2, 3 }, new[] { 0, 1, 3 }, new[] { 0, 2, 1 } };
		for (int i = 0; i < 4; i++) {
			// Scoring returns a plain MonoBehaviour, so its fields are set through dynamic by
			// name; a field the chosen class lacks throws only when this line runs. With the
			// others table, green (0) gets purple, yellow and red as newghost2 to newghost4, and
			// red (1) gets green, yellow and purple.
			dynamic scoring = Scoring(cells[i], i, boss);
			scoring.stuck = Asset<AudioClip>("stuck");
			scoring.timer = countdown;
			scoring.newghost = cells[i];
			scoring.newghost2 = cells[others[i][0]];
			scoring.newghost3 = cells[others[i][1]];
			scoring.newghost4 = cells[others[i][2]];
		}
		launcher.shotPrefab = shots[0];
		launcher.shotPrefab2 = shots[1];
		launcher.shotPrefab3 = shots[2];
		launcher.shotPrefab4 = shots[3];

		GameObject grid = new GameObject("grid");
		grid.transform.position = new Vector3(0, -4, 0);
		dynamic hex = boss ? (MonoBehaviour)grid.AddComponent<HexGrid>() : grid.AddComponent<HexGrid2>();
		hex.shotPrefab = cells[0].transform;
		hex.shotPrefab2 = cells[1].transform;
		hex.shotPrefab3 = cells[2].transform;
		hex.shotPrefab4 = cells[3].transform;

		new GameObject("moveobj").AddComponent<MoveObj>().distance = 1;
		Box("top", 0, 6.5f, 20, 1).AddComponent<OutOfBounds>();
		Box("right", 8.5f, 0, 1, 20).AddComponent<OutOfBounds>();
		Box("left", -8.5f, 0, 1, 20).AddComponent<OutOfBounds>();
		Box("bottom", 0, -10, 20, 1).AddComponent<OutOfBounds>();
		Box("ceiling", -4, 4.5f, 6, 0.2f).tag = "Ceiling";
		GameObject line = Box("fallout", -2.3f, -2.5f, 0.2f, 5);
		Fallout fallout = line.AddComponent<Fallout>();
		fallout.deathsound = Asset<AudioClip>("death");
		fallout.arrow = arrow;
		fallout.pause = pause;
		GameOver<GameOverGUI>(line);

		// The runner, on the ground (layer 8), with chairs coming from the right.
		Box("ground", 0, -7.8f, 20, 0.4f).layer = 8;
		GameObject player = Box("player", -4, -7, 0.8f, 1);
		player.AddComponent<Rigidbody2D>();
		Animator animator = player.AddComponent<Animator>();
		GameObject groundCheck = new GameObject("groundcheck");
		groundCheck.transform.position = new Vector3(-4, -7.5f, 0);
		groundCheck.transform.parent = player.transform;
		PlayerControllerScript runner = player.AddComponent<PlayerControllerScript>();
		runner.animate = animator;
		runner.jump1 = Asset<AudioClip>("jump");
		runner.jump2 = Asset<AudioClip>("jump2");
		runner.groundCheck = groundCheck.transform;
		runner.whatIsGround = 1 << 8;
		dynamic health = player.AddComponent<THealth>();
		health.animate = animator;
		health.deathsound = Asset<AudioClip>("death");
		health.arrow = arrow;
		health.pause = pause;
		GameOver<TOver>(player);
		GameObject[] chairs = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// Template tags the three chairs chair1 to chair3, and the next line retags each one
			// Chair, so all three share one tag.
			chairs[i] = Template("chair" + (i + 1), 0.8f);
			chairs[i].tag = "Chair";
			ScrollingScript move = chairs[i].AddComponent<ScrollingScript>();
			// This is the same speed vector as the scrolling background set further down.
			move.speed = new Vector2(2, 0);
		}
		GameObject spawn = new GameObject("obstacles");
		spawn.transform.position = new Vector3(6, -7, 0);
		dynamic obstacles = boss ? (MonoBehaviour)spawn.AddComponent<ObstacleSpawnBoss>() : spawn.AddComponent<ObstacleSpawn>();
		obstacles.prefab2 = chairs[1];
		obstacles.prefab3 = chairs[2];
		if (boss) {
			// The two spawner classes name their first chair field differently, and through
			// dynamic a wrong name fails only at run time.
			obstacles.prefab1 = chairs[0];
		} else {
			obstacles.prefab = chairs[0];
		}
		Box("chairfallout", -7, -7, 0.4f, 2).AddComponent<ChairFallout>();

		// A looping background of three parts, each as wide as the camera's view.
		GameObject background = new GameObject("background");
		ScrollingScript scrolling = background.AddComponent<ScrollingScript>();
		scrolling.speed = new Vector2(2, 0);
		scrolling.isLooping = true;
		for (int i = 0; i < 3; i++) {
			GameObject part = new GameObject("part" + (i + 1));
			// A part is 13.4 wide, just over the camera's view: orthographicSize 5 on an 800 by
			// 600 screen gives 2 × 5 × 800 / 600 ≈ 13.33. The parts sit at x 0, 13.4 and 26.8
			// under one scrolling, looping parent.
			part.AddComponent<Renderer>().size = new Vector3(13.4f, 10, 0);
			part.transform.position = new Vector3(13.4f * i, 0, 1);
			part.transform.parent = background.transform;
		}
		new GameObject("rotate").AddComponent<Rotate>();
		new GameObject("rotate2").AddComponent<Rotate2>();
		new GameObject("rotate3").AddComponent<Rotate3>();
		new GameObject("rotate4").AddComponent<Rotate4>();
		new GameObject("rotate5").AddComponent<Rotate5>();

		if (boss) {
			// Boss runs last, so the chair and grid-cell templates it hands to its spawner and
			// shield already exist.
			Boss(pause, chairs, cells);
		}
	}

	// The boss above the grid, with a shield ghost and a win screen, and the spawner its attacks use.
	static void Boss (GameObject pause, GameObject[] chairs, GameObject[] cells) {
		// Size 0 gives the win screen no box, and as a template it stays out of the scene, so
		// WinMenu runs only on a copy of it.
		GameObject win = Template("win", 0);
		WinMenu menu = win.AddComponent<WinMenu>();
		menu.BackgroundImage = Asset<Texture>("win");
		menu.Style1 = Style("Menu");
		menu.buttonclick = Asset<AudioClip>("click");

		GameObject boss = Box("boss", -1, 2, 2, 2);
		BossHealth health = boss.AddComponent<BossHealth>();
		health.health = 3;
		health.animate = boss.AddComponent<Animator>();
		health.pause = pause;
		health.win = win;
		// The shield uses the same four grid-cell templates as the grid, in colour order.
		BubbleShieldSpawn shield = boss.AddComponent<BubbleShieldSpawn>();
		shield.shotPrefab = cells[0].transform;
		shield.shotPrefab2 = cells[1].transform;
		shield.shotPrefab3 = cells[2].transform;
		shield.shotPrefab4 = cells[3].transform;

		GameObject spawner = new GameObject("spawner");
		spawner.transform.position = new Vector3(6, -7, 0);
		Spawner spawn = spawner.AddComponent<Spawner>();
		spawn.group = new GameObject[3];
		spawn.prefab1 = chairs[0];
		spawn.prefab2 = chairs[1];
		spawn.prefab3 = chairs[2];
		// The health and the spawner refer to each other, so this link can only be set after both
		// components exist.
		spawn.bhealth = health;
		health.spawn = spawn;
	}

	/// <summary>
	/// Colour 3, and any number above it, falls to the default case and gets the purple scripts;
	/// the casts give both branches of each conditional one type.
	/// </summary>
	static MonoBehaviour Scoring (GameObject cell, int colour, bool boss) {
		switch (colour) {
		case 0:
			return boss ? (MonoBehaviour)cell.AddComponent<ScoringGreenBoss>() : cell.AddComponent<ScoringGreen>();
		case 1:
			return boss ? (MonoBehaviour)cell.AddComponent<ScoringRedBoss>() : cell.AddComponent<ScoringRed>();
		case 2:
			return boss ? (MonoBehaviour)cell.AddComponent<ScoringYellowBoss>() : cell.AddComponent<ScoringYellow>();
		default:
			return boss ? (MonoBehaviour)cell.AddComponent<ScoringPurpleBoss>() : cell.AddComponent<ScoringPurple>();
		}
	}

	// A game-over menu, disabled until the game ends.
	static void GameOver<T> (GameObject go) where T : MonoBehaviour, new() {
		// One helper serves every game-over class through dynamic. Disabling the menu right away
		// keeps its Start and OnGUI out of every frame until a script enables it.
		dynamic menu = go.AddComponent<T>();
		menu.font = Asset<Font>("font");
		menu.buttonsound = Asset<AudioClip>("click");
		menu.enabled = false;
	}

	// A prefab template, tagged with its name, with a square box of the given size (0: none).
	static GameObject Template (string name, float size) {
		GameObject go = new GameObject(name);
		// The tag is the name itself, such as RedGhost.
		go.tag = name;
		if (size > 0) {
			go.AddComponent<Collider2D>().size = new Vector2(size, size);
		}
		return Host.Template(go);
	}

	static GameObject Box (string name, float x, float y, float width, float height) {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		go.AddComponent<Collider2D>().size = new Vector2(width, height);
		return go;
	}

	static GUIStyle Style (string name) {
		GUIStyle style = new GUIStyle();
		// A button drawn with this style and no text is matched by "click" with this name.
		style.name = name;
		return style;
	}

	// Art, fonts and sounds are blank placeholders with a name.
	static T Asset<T> (string name) where T : Object, new() {
		// The where clause needs a parameterless constructor. The name is what the log shows when
		// a sound plays, as in "sound click".
		T asset = new T();
		asset.name = name;
		return asset;
	}
}
