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

	// The ghosts at or from the launcher, of any colour.
	public static List<GameObject> Shots () {
		List<GameObject> shots = new List<GameObject>();
		foreach (string colour in new[] { "Green", "Red", "Yellow", "Purple" }) {
			shots.AddRange(Tagged(colour + "Ghost"));
		}
		return shots;
	}

	// Loads a ghost at the launcher and puts it where the next physics step makes it touch.
	public static GameObject Loaded (Vector3 at) {
		Then("press Fire1");
		GameObject shot = Shots()[0];
		shot.transform.position = at;
		return shot;
	}

	public static void Dirty () {
		PlayerPrefs.SetInt("gghostsscore", 500);
		PlayerPrefs.SetInt("ghostmisses", 3);
	}

	public static void AssertCleared () {
		Assert.Equal(0, PlayerPrefs.GetInt("gghostsscore", -1));
		Assert.Equal(0, PlayerPrefs.GetInt("ghostmisses", -1));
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
