using System.Collections.Generic;
using UnityEngine;
using Xunit;

// One short test for each job of the game (menus, aiming, firing, scoring, levels, boss, leaderboard),
// played through the example's scenes.
public class JobTests {

	[Theory]
	[InlineData("Play", "easyhard")]
	[InlineData("Tutorial", "tut1")]
	[InlineData("Credits", "credits")]
	[InlineData("Quit", null)]
	public void MainMenuButtonsClearPlayTheClickAndGoOn (string button, string scene) {
		Play.Run("menu");
		Play.Dirty();
		string screens = Play.Then("click " + button);
		Assert.Contains("log: sound click", screens);
		Play.AssertCleared();
		// For Quit the scene data is null, so the scene must stay menu and only Host.Quitting
		// turns true.
		Assert.Equal(scene ?? "menu", Host.Scene);
		Assert.Equal(scene == null, Host.Quitting);
	}

	[Theory]
	[InlineData("Easy", "run with group art")]
	[InlineData("Hard", "level1 hard")]
	public void DifficultyLoadsItsFirstLevel (string button, string scene) {
		Play.Run("easyhard");
		Play.Dirty();
		Play.Then("click " + button);
		Assert.Equal(scene, Host.Scene);
		Play.AssertCleared();
	}

	[Theory]
	[InlineData("tut1", "Menu", "menu")]
	[InlineData("tut1", "Next", "tut2")]
	[InlineData("tut2", "Back", "tut1")]
	[InlineData("tut2", "Next", "tut3")]
	[InlineData("tut3", "Back", "tut2")]
	public void TutorialPagesLead (string page, string button, string scene) {
		Play.Run(page, "click " + button);
		Assert.Equal(scene, Host.Scene);
	}

	[Fact]
	public void CreditsGoBackToTheMenu () {
		Play.Run("credits", "click Back");
		Assert.Equal("menu", Host.Scene);
	}

	[Theory]
	[InlineData("run with group art", true)]
	[InlineData("level1 hard", true)]
	[InlineData("level2", true)]
	[InlineData("level2 hard", true)]
	[InlineData("boss", false)]
	[InlineData("boss hard", false)]
	public void EscapePausesAndItsMenuReplaysLeavesOrQuits (string scene, bool replay) {
		// The first escape freezes time and draws the pause menu, and boss scenes leave out
		// Replay?. A second escape resumes play with nothing drawn.
		Play.Run(scene, "press escape");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(replay ? new[] { "[Main Menu]", "[Replay?]", "[Quit Game]" } : new[] { "[Main Menu]", "[Quit Game]" }, Host.Drawn);
		Play.Then("press escape");
		Assert.Equal(1, Time.timeScale);
		Assert.Empty(Host.Drawn);

		// The load count shows that the chosen button loads exactly one scene, and after that load
		// time runs at 1 again.
		int loads = Host.Loads;
		Play.Then("press escape");
		Play.Dirty();
		Play.Then(replay ? "click Replay?" : "click Main Menu");
		Assert.Equal(replay ? scene : "menu", Host.Scene);
		Assert.Equal(loads + 1, Host.Loads);
		Assert.Equal(1, Time.timeScale);
		Play.AssertCleared();

		// Play.Run starts again here, since the click above left the scene.
		Play.Run(scene, "press escape", "click Quit Game");
		Assert.True(Host.Quitting);
	}

	[Fact]
	public void ArrowsAndMouseTurnTheLauncher () {
		Play.Run("run with group art", "hold up 5");
		Transform launcher = Play.Find("arrow").transform;
		// Angles are read through eulerAngles, which folds them into 0 to 360, and are compared to
		// three decimals.
		Assert.Equal(30, launcher.eulerAngles.z, 3);
		Play.Then("hold down 3");
		Assert.Equal(24, launcher.eulerAngles.z, 3);
		Play.Then("mouse 1");
		Assert.Equal(26, launcher.eulerAngles.z, 3);
	}

	[Fact]
	public void FireLoadsAGhostThenSendsItAlongTheLauncher () {
		// The first Fire1 only loads a ghost at the launcher's spot (-6, -4).
		Play.Run("run with group art", "press Fire1");
		GameObject first = Assert.Single(Play.Shots());
		Assert.Equal("(-6.00, -4.00, 0.00)", first.transform.position.ToString());

		// The second press sends the loaded ghost at ten units along the launcher's right axis and
		// loads a new one.
		Play.Then("press Fire1");
		Assert.Equal(2, Play.Shots().Count);
		Vector3 along = Play.Find("arrow").transform.right * 10;
		Assert.Equal(((Vector2)along).ToString(), first.GetComponent<Rigidbody2D>().velocity.ToString());
		Play.Then("frames 5");
		Assert.True(first.transform.position.x > -5.5f);
		// After five frames the sent ghost is past x -5.5, while the new one still waits at x -6.
		Assert.Contains(Play.Shots(), s => s != first && s.transform.position.x == -6);
	}

	[Fact]
	public void GridsLayInterlockingRowsAndTheShieldSitsOnTheBoss () {
		Play.Run("run with group art");
		Transform grid = Play.Find("grid").transform;
		Assert.Equal(25, grid.childCount);
		// Children 0 and 5 lie one unit apart on y -4. Child 1 sits half a unit across and about
		// 0.87 up (√3/2 = 0.866, so -4 + 0.866 prints as -3.13), so the rows interlock.
		Assert.Equal("(0.00, -4.00, 0.00)", grid.GetChild(0).position.ToString());
		Assert.Equal("(0.50, -3.13, 0.00)", grid.GetChild(1).position.ToString());
		Assert.Equal("(1.00, -4.00, 0.00)", grid.GetChild(5).position.ToString());

		// In the boss scene the grid object is empty, one grid ghost rides on the boss, and 26 are
		// tagged across the four colours.
		Play.Run("boss");
		Assert.Equal(0, Play.Find("grid").transform.childCount);
		Transform boss = Play.Find("boss").transform;
		Assert.Equal(1, boss.childCount);
		Assert.EndsWith("GhostGrid", boss.GetChild(0).tag);
		Assert.Equal(26, Play.Tagged("GreenGhostGrid").Count + Play.Tagged("RedGhostGrid").Count + Play.Tagged("YellowGhostGrid").Count + Play.Tagged("PurpleGhostGrid").Count);
	}

	[Theory]
	[InlineData("run with group art")]
	[InlineData("boss")]
	public void AMatchingGhostClearsItsColourNearbyForPointsAndTime (string scene) {
		Play.Run(scene, "press Jump");
		Timer timer = Play.Find("timer").GetComponent<Timer>();
		for (int colour = 0; colour < 4; colour++) {
			string cells = Play.Colours[colour] + "GhostGrid";
			int before = Play.Tagged(cells).Count;
			int points = PlayerPrefs.GetInt("gghostsscore");
			float timeLeft = timer.timeLeft;
			// Play.Cell picks a grid ghost below y 0, and Play.Shoot places a ghost of the same
			// colour on it, so one frame later both are gone.
			GameObject target = Play.Cell(colour);
			GameObject shot = Play.Shoot(colour, target.transform.position);
			Play.Then("frames 1");
			// This counts every ghost of that colour that was cleared, not just the target.
			int removed = before - Play.Tagged(cells).Count;
			Assert.False(target);
			Assert.False(shot);
			// Each cleared ghost gives 250 points and 5 seconds, less the 0.02 s the frame takes.
			// For example, 3 cleared give 750 points and 15 - 0.02 = 14.98 s.
			Assert.Equal(points + 250 * removed, PlayerPrefs.GetInt("gghostsscore"));
			Assert.Equal(timeLeft + 5 * removed - 0.02f, timer.timeLeft, 3);
		}
		Assert.Equal(0, PlayerPrefs.GetInt("ghostmisses"));
	}

	[Fact]
	public void AGhostLeavingTheFieldCountsAMiss () {
		Play.Run("run with group art", "press Jump", "hold up 25", "press Fire1", "press Fire1", "frames 150");
		Assert.Equal(1, PlayerPrefs.GetInt("ghostmisses"));
		Assert.Equal("MISSES: 1", Play.Text("misses"));
	}

	[Theory]
	[InlineData("run with group art", "level2")]
	[InlineData("level2", "boss")]
	[InlineData("level1 hard", "level2 hard")]
	[InlineData("level2 hard", "boss hard")]
	[InlineData("boss", "boss")]
	public void SixtySixGhostsOpenTheNextLevel (string scene, string next) {
		Play.Run(scene);
		// The ghost label is the score over 250 in whole numbers. At 16499 it shows 65 and the
		// scene stays, while 16500 makes 66 and the next scene loads.
		PlayerPrefs.SetInt("gghostsscore", 66 * 250 - 1);
		Play.Then("frames 1");
		Assert.Equal("GHOSTS: 65", Play.Text("ghosts"));
		Assert.Equal(scene, Host.Scene);
		PlayerPrefs.SetInt("gghostsscore", 66 * 250);
		Play.Then("frames 1");
		Assert.Equal(next, Host.Scene);
		if (scene == next) {
			Assert.Equal("GHOSTS: 66", Play.Text("ghosts"));
		}
	}

	[Fact]
	public void WhenTimeRunsOutTheGameIsOver () {
		Play.Run("run with group art", "press Jump");
		// At 0.02 s a frame, 30 s is 1500 frames. The death sound must show up once across both
		// batches, not again in the later frames.
		Assert.Equal("TIME: 30", Play.Text("timer"));
		string screens = Play.Then("frames 1499", "frames 5");
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(screens, "log: sound death"));
		Play.AssertGameOver("timer", "GameOverGUI");
		Play.Then("click Quit Game");
		Assert.True(Host.Quitting);
	}

	[Fact]
	public void TheGridReachingTheLineEndsTheGame () {
		Play.Run("run with group art", "press Jump");
		// Five misses are set before each of two frames. The first frame leaves time running, and
		// the game ends only in the second.
		PlayerPrefs.SetInt("ghostmisses", 5);
		Play.Then("frames 1");
		Assert.Equal(1, Time.timeScale);
		PlayerPrefs.SetInt("ghostmisses", 5);
		string screens = Play.Then("frames 1");
		Assert.Contains("log: sound death", screens);
		Play.AssertGameOver("fallout", "GameOverGUI");
	}

	[Theory]
	[InlineData("run with group art", "GameOverGUI")]
	[InlineData("level1 hard", "GameOverGUILevel1Hard")]
	[InlineData("level2", "GameOverGUILevel2")]
	[InlineData("level2 hard", "GameOverGUILevel2Hard")]
	[InlineData("boss", "GameOverGUIBoss")]
	[InlineData("boss hard", "GameOverGUIBossHard")]
	public void GameOverMenusReplayTheirSceneOrGoToTheMenu (string scene, string menu) {
		// No Jump is pressed. After 900 frames (18 s) the round is over and the scene's own
		// game-over script is enabled on the player.
		Play.Run(scene, "frames 900");
		Play.AssertGameOver("player", menu);
		Assert.Equal(new[] { "[Replay?]", "[Main Menu]", "[Quit Game]" }, Host.Drawn);
		Play.Dirty();
		Play.Then("click Replay?");
		Assert.Equal(scene, Host.Scene);
		Assert.Equal(1, Time.timeScale);
		Play.AssertCleared();

		// The replayed scene ends the same way, and Main Menu also restores time and resets the
		// counters.
		Play.Then("frames 900");
		Play.Dirty();
		Play.Then("click Main Menu");
		Assert.Equal("menu", Host.Scene);
		Assert.Equal(1, Time.timeScale);
		Play.AssertCleared();
	}

	[Fact]
	public void JumpLiftsTheRunnerOnlyFromTheGround () {
		Assert.Contains("log: sound jump", Play.Run("run with group art", "press Jump"));
		Rigidbody2D body = Play.Find("player").GetComponent<Rigidbody2D>();
		Assert.Equal(20, body.velocity.y, 3);
		Assert.DoesNotContain("sound jump", Play.Then("frames 5", "press Jump"));
		Assert.Equal(20, body.velocity.y, 3);
	}

	[Fact]
	public void ChairsComeAtTheRunnerAndThosePassingAreRemoved () {
		Play.Run("run with group art", "press Jump");
		HashSet<GameObject> chairs = new HashSet<GameObject>();
		// Eighteen seconds of 50 frames each must bring between 4 and 18 distinct chairs.
		for (int second = 0; second < 18; second++) {
			Play.Then("frames 50");
			chairs.UnionWith(Play.Tagged("Chair"));
		}
		Assert.InRange(chairs.Count, 4, 18);
		GameObject chair = Play.Tagged("Chair")[0];
		float x = chair.transform.position.x;
		Play.Then("frames 50");
		// A chair moves left 2 units a second and is removed within the next eight seconds.
		Assert.Equal(x - 2, chair.transform.position.x, 2);
		Play.Then("frames 400");
		Assert.False(chair);

		Play.Run("boss", "press Jump");
		// With spawner gone, chairs still arrive between frames 495 and 700.
		Object.Destroy(Play.Find("spawner"));
		Play.Then("frames 495");
		Assert.Empty(Play.Tagged("Chair"));
		Play.Then("frames 205");
		Assert.NotEmpty(Play.Tagged("Chair"));
	}

	[Fact]
	public void AChairHittingTheRunnerEndsTheGame () {
		// No Jump is pressed, so within 500 frames a chair hits the runner and its health reaches
		// 0.
		string screens = Play.Run("level2", "frames 500");
		Assert.Contains("log: sound death", screens);
		Assert.Equal(0, Play.Find("player").GetComponent<PlayerHealthSCLevel2>().health);
		Play.AssertGameOver("player", "GameOverGUILevel2");
	}

	[Fact]
	public void TheBackgroundScrollsAndRecyclesAPartOnceItLeftTheView () {
		Play.Run("run with group art", "press Jump", "frames 298");
		Transform part1 = Play.Find("part1").transform;
		Assert.Equal(-12, Play.Find("background").transform.position.x, 1);
		Assert.Equal(-12, part1.position.x, 1);
		Play.Then("frames 50");
		// Fifty frames after both sit at x -12, part1 has been moved to 13.4 past part3.
		Assert.Equal(Play.Find("part3").transform.position.x + 13.4f, part1.position.x, 1);

		// Once linked to the camera, the scroll moves the camera too, to x -2 after 50 frames.
		Play.Find("background").GetComponent<ScrollingScript>().isLinkedToCamera = true;
		Play.Then("frames 50");
		Assert.Equal(-2, Camera.main.transform.position.x, 1);
	}

	[Fact]
	public void GhostsWearTheBossDownAndItAttacksWithChairs () {
		Play.Run("boss", "press Jump");
		// Chairs still appear after 560 frames with obstacles destroyed.
		Object.Destroy(Play.Find("obstacles"));
		Play.Then("frames 560");
		Assert.NotEmpty(Play.Tagged("Chair"));

		BossHealth boss = Play.Find("boss").GetComponent<BossHealth>();
		// Thirteen steps up aim at the boss, the first Fire1 loads and the second sends. Each hit
		// takes one health, and the third destroys the boss, spawns win(Clone) and freezes time.
		Play.Then("hold up 13", "press Fire1", "press Fire1", "frames 60");
		Assert.Equal(2, boss.health);
		Play.Then("press Fire1", "frames 60");
		Assert.Equal(1, boss.health);
		Assert.True(boss);
		Play.Then("press Fire1", "frames 60");
		Assert.False(boss);
		Assert.NotNull(Play.Find("win(Clone)"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void TheWinScreenGoesBackToTheMenu () {
		Play.Run("boss hard");
		GameObject boss = Play.Find("boss");
		boss.GetComponent<BossHealth>().health = 1;
		// With health 1, a ghost placed 0.9 below and left of the boss centre is enough to bring
		// up the win screen and its single Menu button.
		Play.Shoot(0, boss.transform.position + new Vector3(-0.9f, -0.9f, 0));
		Play.Then("frames 2");
		Assert.Equal(new[] { "[Menu]" }, Host.Drawn);
		Play.Dirty();
		Play.Then("click Menu");
		Assert.Equal("menu", Host.Scene);
		Play.AssertCleared();
	}

	[Fact]
	public void ScoresShowTimeAndGhostPointsAndTheBoardsBest () {
		Play.Run("menu");
		PlayerPrefs.SetInt("HighScore1Score", 900);
		Play.Then("load run with group art", "frames 50");
		PlayerPrefs.SetInt("gghostsscore", 500);
		Play.Then("frames 1");
		// The score is seconds since load times 50, plus ghost points. For example, 51 frames of
		// 0.02 s give 1.02 × 50 + 500 = 551, hence the range 550 to 552.
		int score = (int)(Time.timeSinceLevelLoad * 50 + 500);
		Assert.InRange(score, 550, 552);
		Assert.Equal("SCORE:" + score, Play.Text("score"));
		Assert.Equal(score, PlayerPrefs.GetInt("Score"));
		// While playing, HighScore follows the current score and the label shows the board's best.
		// Loading the menu sets HighScore back to 900.
		Assert.Equal(score, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal("HIGH SCORE:900", Play.Text("highscore"));
		Play.Then("load menu");
		Assert.Equal(900, PlayerPrefs.GetInt("HighScore"));
	}

	[Fact]
	public void TheLeaderboardAddsListsAndClearsScores () {
		// Field 1 holds the name and field 2 the score, and the board lists the higher score
		// first.
		Play.Run("leaderboard", "type 1 Ann", "type 2 500", "click Add Score", "type 2 900", "click Add Score");
		List<string> drawn = new List<string>(Host.Drawn);
		Assert.True(drawn.IndexOf("900") < drawn.IndexOf("500"));
		Assert.Equal(900, PlayerPrefs.GetInt("HighScore1Score"));
		Assert.Equal("Ann", PlayerPrefs.GetString("HighScore1Name"));

		// An empty score field adds no third entry and logs no exception.
		Assert.DoesNotContain("Exception", Play.Then("type 2 ", "click Add Score"));
		Assert.False(PlayerPrefs.HasKey("HighScore3Score"));
		Assert.Contains("[Play Again]", Host.Drawn);

		Play.Then("click Clear Leaderboard");
		Assert.False(PlayerPrefs.HasKey("HighScore1Score"));
		Assert.DoesNotContain("900", Host.Drawn);
		Play.Then("click Get LeaderBoard");
		Assert.DoesNotContain("900", Host.Drawn);
		Play.Then("click Play Again");
		Assert.Equal("run with group art", Host.Scene);
	}

	[Fact]
	public void OneLoadingScreenStaysAcrossLoadsAndShowsOnlyWhileLoading () {
		Play.Run("menu");
		GameObject screen = Play.Find("LoadingScreen");
		GUITexture texture = screen.GetComponent<GUITexture>();
		Assert.False(texture.enabled);
		Assert.Equal("loading", texture.texture.name);
		// After LoadLevel and show, the screen is visible for one frame, and the next frame hides
		// it.
		Application.LoadLevel("easyhard");
		LoadingScreen.show();
		Host.Frame();
		Assert.True(texture.enabled);
		Play.Then("frames 1");
		Assert.False(texture.enabled);

		Play.Then("load menu");
		// The same object survives the load, and no second LoadingScreen is made.
		Assert.Same(screen, Assert.Single(Host.Objects, go => go.name == "LoadingScreen"));
	}

	[Fact]
	public void DecorTurnsAndAGhostTouchingTheCeilingDrops () {
		Play.Run("run with group art", "frames 49");
		// After 49 frames each decor piece has turned to its own angle.
		Assert.Equal(345, Play.Find("rotate").transform.eulerAngles.z, 1);
		Assert.Equal(315, Play.Find("rotate2").transform.eulerAngles.z, 1);
		Assert.Equal(50, Play.Find("rotate3").transform.eulerAngles.z, 1);
		Assert.Equal(320, Play.Find("rotate4").transform.eulerAngles.z, 1);
		Assert.Equal(5, Play.Find("rotate5").transform.eulerAngles.z, 1);

		// A ghost placed at the ceiling drops to y 3.5 after one frame.
		GameObject shot = Play.Shoot(0, Play.Find("ceiling").transform.position);
		Play.Then("frames 1");
		Assert.Equal(3.5f, shot.transform.position.y, 3);
	}
}
