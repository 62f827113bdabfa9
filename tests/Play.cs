using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the example's scenes as a player types commands to it.
static class Play {

	// Starts the scene and runs the commands; returns all the screens printed, log lines included.
	public static string Run (string scene, params string[] commands) {
		string screens = Example.Start(scene);
		return screens + Then(commands);
	}

	public static string Then (params string[] commands) {
		string screens = "";
		foreach (string command in commands) {
			screens += Example.Run(command);
		}
		return screens;
	}

	public static GameObject Find (string name) {
		return Example.Find(name);
	}

	public static string Text (string name) {
		return Find(name).GetComponent<GUIText>().text;
	}

	public static List<GameObject> Tagged (string tag) {
		return new List<GameObject>(GameObject.FindGameObjectsWithTag(tag));
	}

	public static readonly string[] Colours = { "Green", "Red", "Yellow", "Purple" };

	// The ghosts at or from the launcher, of any colour.
	public static List<GameObject> Shots () {
		List<GameObject> shots = new List<GameObject>();
		foreach (string colour in Colours) {
			shots.AddRange(Tagged(colour + "Ghost"));
		}
		return shots;
	}

	// A ghost of that colour (0 green, 1 red, 2 yellow, 3 purple) made from the launcher's prefab
	// where the next physics step makes it touch what is there.
	public static GameObject Shoot (int colour, Vector3 at) {
		ArrowControllerScript launcher = Find("arrow").GetComponent<ArrowControllerScript>();
		Transform[] prefabs = { launcher.shotPrefab, launcher.shotPrefab2, launcher.shotPrefab3, launcher.shotPrefab4 };
		return ((Transform)Object.Instantiate(prefabs[colour], at, Quaternion.identity)).gameObject;
	}

	// A grid ghost of that colour in the grid's rows.
	public static GameObject Cell (int colour) {
		return Tagged(Colours[colour] + "GhostGrid").Find(g => g.transform.position.y < 0);
	}

	public static void Dirty () {
		PlayerPrefs.SetInt("gghostsscore", 500);
		PlayerPrefs.SetInt("ghostmisses", 3);
	}

	public static void AssertCleared () {
		Assert.Equal(0, PlayerPrefs.GetInt("gghostsscore", -1));
		Assert.Equal(0, PlayerPrefs.GetInt("ghostmisses", -1));
	}

	// The game is over: time frozen, the holder's game-over menu shown, launcher and pause menu gone.
	public static void AssertGameOver (string holder, string menu) {
		Assert.Equal(0, Time.timeScale);
		Assert.True(Script(Find(holder), menu).enabled);
		Assert.Null(Find("arrow"));
		Assert.Null(Find("pause"));
	}

	// The script of that class name on the object.
	public static Behaviour Script (GameObject go, string type) {
		foreach (Behaviour b in go.GetComponents<Behaviour>()) {
			if (b.GetType().Name == type) {
				return b;
			}
		}
		return null;
	}
}
