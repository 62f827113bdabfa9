using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The rules the jobs rest on, where a slip would give a wrong result.
public class RuleTests {

	[Theory]
	[InlineData("run with group art", true)]
	[InlineData("boss", false)]
	public void AWrongColourCountsAMissAndLeavesItsGhostOnlyInLevels (string scene, bool leaves) {
		Play.Run(scene, "press Jump", "press Fire1");
		GameObject shot = Play.Shots()[0];
		string colour = shot.tag + "Grid";
		List<GameObject> cells = new List<GameObject>();
		foreach (string other in new[] { "GreenGhostGrid", "RedGhostGrid", "YellowGhostGrid", "PurpleGhostGrid" }) {
			if (other != colour) {
				cells.AddRange(Play.Tagged(other));
			}
		}
		GameObject target = cells.Find(g => g.transform.position.y < 0);
		int before = Play.Tagged(colour).Count;
		shot.transform.position = target.transform.position;
		Play.Then("frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("ghostmisses"));
		Assert.Equal(0, PlayerPrefs.GetInt("gghostsscore"));
		Assert.True(target);
		Assert.False(shot);
		List<GameObject> after = Play.Tagged(colour);
		Assert.Equal(before + (leaves ? 1 : 0), after.Count);
		Assert.Equal(leaves, after.Exists(g => g.transform.position.ToString() == target.transform.position.ToString()));
	}

	[Theory]
	[InlineData(5, -1, 0)]
	[InlineData(6, 0, 6)]
	public void TheGridMovesOnlyAtExactlyFiveMissesAndThenCountsAnew (int misses, float x, int left) {
		Play.Run("run with group art");
		PlayerPrefs.SetInt("ghostmisses", misses);
		Play.Then("frames 1");
		Assert.Equal(x, Play.Find("grid").transform.GetChild(0).position.x, 3);
		Assert.Equal(left, PlayerPrefs.GetInt("ghostmisses"));
	}

	[Fact]
	public void TheLauncherStopsTurningPastItsLimits () {
		Play.Run("run with group art", "hold up 40");
		Assert.InRange(Play.Find("arrow").transform.eulerAngles.z, 60, 62);
		Play.Then("hold down 60");
		Assert.InRange(Play.Find("arrow").transform.eulerAngles.z, 3.5f, 5.5f);
	}

	[Fact]
	public void TheBoardKeepsTheTenBestBestFirst () {
		Play.Run("leaderboard", "type 1 Bo");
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
