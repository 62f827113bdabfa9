/*
 * Checks game rules by starting a scene through the Play helper, then shooting, spawning or
 * setting values, then advancing with Play.Then before asserting. Results are read from
 * PlayerPrefs counters, tagged objects, object positions and components such as BossHealth and
 * HexGrid2. The high-score board is read through HighScoreManager.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The rules the jobs rest on, where a slip would give a wrong result.
public class RuleTests {

	[Theory]
	[InlineData("run with group art", true)]
	[InlineData("boss", false)]
	public void AWrongColourCountsAMissAndLeavesItsGhostOnlyInLevels (string scene, bool leaves) {
		// The nested loops skip matching colours, so they cover twelve mismatched cell and colour
		// pairs. Each pair runs in a freshly started scene.
		for (int cell = 0; cell < 4; cell++) {
			for (int colour = 0; colour < 4; colour++) {
				if (colour == cell) {
					continue;
				}
				Play.Run(scene);
				string tag = Play.Colours[colour] + "GhostGrid";
				int before = Play.Tagged(tag).Count;
				GameObject target = Play.Cell(cell);
				GameObject shot = Play.Shoot(colour, target.transform.position);
				Play.Then("frames 1");
				Assert.Equal(1, PlayerPrefs.GetInt("ghostmisses"));
				Assert.Equal(0, PlayerPrefs.GetInt("gghostsscore"));
				Assert.True(target);
				Assert.False(shot);
				List<GameObject> after = Play.Tagged(tag);
				// In the level scene the tagged count grows by one. In the boss scene it stays the
				// same.
				Assert.Equal(before + (leaves ? 1 : 0), after.Count);
				// Positions are compared by their string form, so they match only as far as that
				// formatting rounds them.
				Assert.Equal(leaves, after.Exists(g => g.transform.position.ToString() == target.transform.position.ToString()));
			}
		}
	}

	[Fact]
	public void EveryColourLeavingTheFieldCountsAMiss () {
		Play.Run("run with group art");
		for (int colour = 0; colour < 4; colour++) {
			GameObject shot = Play.Shoot(colour, Play.Find("top").transform.position);
			Play.Then("frames 1");
			Assert.False(shot);
			// Misses add up within one run: colour 0 gives 1 and colour 3 gives 4.
			Assert.Equal(colour + 1, PlayerPrefs.GetInt("ghostmisses"));
		}
	}

	[Fact]
	public void EveryColourHitsTheBossWhichDiesOnlyAtOneHealthOrLess () {
		Play.Run("boss");
		BossHealth boss = Play.Find("boss").GetComponent<BossHealth>();
		boss.health = 5;
		for (int colour = 0; colour < 4; colour++) {
			GameObject shot = Play.Shoot(colour, boss.transform.position + new Vector3(-0.9f, -0.9f, 0));
			Play.Then("frames 1");
			Assert.False(shot);
			// Health goes 5 to 4, 3, 2, 1, so after four hits the boss still exists and no win
			// clone appears.
			Assert.Equal(4 - colour, boss.health);
		}
		Assert.True(boss);
		Assert.Null(Play.Find("win(Clone)"));
	}

	[Fact]
	public void AGridGhostOfEveryColourEndsTheGameAtTheLine () {
		for (int colour = 0; colour < 4; colour++) {
			Play.Run("run with group art");
			HexGrid2 grid = Play.Find("grid").GetComponent<HexGrid2>();
			// The array order ties each colour index to a grid prefab, from shotPrefab to
			// shotPrefab4.
			Transform[] cells = { grid.shotPrefab, grid.shotPrefab2, grid.shotPrefab3, grid.shotPrefab4 };
			Object.Instantiate(cells[colour], Play.Find("fallout").transform.position, Quaternion.identity);
			Play.Then("frames 1");
			Play.AssertGameOver("fallout", "GameOverGUI");
		}
	}

	[Theory]
	[InlineData(5, -1, 0)]
	[InlineData(6, 0, 6)]
	public void TheGridMovesOnlyAtExactlyFiveMissesAndThenCountsAnew (int misses, float shift, int left) {
		Play.Run("run with group art");
		Transform grid = Play.Find("grid").transform;
		float[] before = new float[grid.childCount];
		for (int i = 0; i < before.Length; i++) {
			before[i] = grid.GetChild(i).position.x;
		}
		PlayerPrefs.SetInt("ghostmisses", misses);
		Play.Then("frames 1");
		for (int i = 0; i < before.Length; i++) {
			// Compared to three decimal places. At 5 misses each child moves by -1, and at 6
			// nothing moves.
			Assert.Equal(before[i] + shift, grid.GetChild(i).position.x, 3);
		}
		Assert.Equal(left, PlayerPrefs.GetInt("ghostmisses"));
	}

	[Fact]
	public void TheLauncherStopsTurningPastItsLimits () {
		Play.Run("run with group art", "hold up 40");
		// Holding up for 40 stops between 60 and 62 degrees, and holding down for 60 stops between
		// 3.5 and 5.5.
		Assert.InRange(Play.Find("arrow").transform.eulerAngles.z, 60, 62);
		Play.Then("hold down 60");
		Assert.InRange(Play.Find("arrow").transform.eulerAngles.z, 3.5f, 5.5f);
	}

	[Fact]
	public void TheBoardKeepsTheTenBestBestFirst () {
		Play.Run("leaderboard", "type 1 Bo");
		// Eleven scores from 100 to 1100 are added, so the top ten run from 1100 down to 200, and
		// 100 drops out.
		foreach (int score in new[] { 500, 100, 900, 300, 700, 200, 1100, 400, 800, 600, 1000 }) {
			Play.Then("type 2 " + score, "click Add Score");
		}
		List<Scores> board = HighScoreManager._instance.GetHighScore();
		Assert.Equal(10, board.Count);
		for (int i = 0; i < 10; i++) {
			Assert.Equal(1100 - 100 * i, board[i].score);
		}
	}
}
