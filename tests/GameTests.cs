/*
 * Runs the game with xunit through the stub frame loop: each test builds a level, drives clicks,
 * button messages and frames, then checks the level number, the quit flag, tile angles and the
 * move count. Manager.Moves and Application state are static and carry over between tests, so
 * moves are compared with the value read at the start.
 */
using UnityEngine;
using Xunit;

public class GameTests {
	/// <summary>
	/// The frame after LoadLevel performs the pending load and calls Start, so the scene exists
	/// when Load returns.
	/// </summary>
	static void Load (int lvl) {
		Application.build = Play.Build;
		Application.LoadLevel (lvl);
		Application.Frame (-1, null);
	}
	/// <summary>
	/// The extra frame lets a level change asked for by the button take effect before the test
	/// asserts.
	/// </summary>
	static void Press (string button) {
		GameObject.Find ("Menu").SendMessage (button);
		Application.Frame (-1, null);
	}

	[Fact]
	public void MenuButtons () {
		Load (0);
		Press ("GotoMenu");
		Assert.Equal (1, Application.loadedLevel);
		Press ("Instructions");
		Assert.Equal (7, Application.loadedLevel);
		Press ("Back");
		Assert.Equal (0, Application.loadedLevel);
		Press ("Quit");
		Assert.True (Application.quit);
	}

	[Fact]
	public void ClicksTurnTiles () {
		Load (1);
		var t = GameObject.Find ("b_0_0");
		int moves = Manager.Moves;
		// In level 1, b_0_0 starts at 180; the test expects two left clicks to bring it to 0 and
		// one right click to 270, three moves in all.
		Application.Frame (0, t);
		Application.Frame (0, t);
		Assert.Equal (0f, t.transform.eulerAngles.z);
		Application.Frame (1, t);
		Application.Frame (0, null);
		Assert.Equal (270f, t.transform.eulerAngles.z);
		Assert.Equal (moves + 3, Manager.Moves);
	}

	[Fact]
	public void UprightTilesLoadNextLevel () {
		Load (1);
		// Two right clicks on each tile: b_0_0 goes from 180 to 0, b_0_1 from 270 to 90.
		for (int i = 0; i < 4; i++)
			Application.Frame (1, GameObject.Find ("b_0_" + i / 2));
		Application.Frame (0, null);
		Assert.Equal (1, Application.loadedLevel);
		// The level is still 1 in the frame where the last tile turns upright; it changes only on
		// a later frame, here after 359.99 is accepted as upright.
		Application.Frame (1, GameObject.Find ("b_0_1"));
		Assert.Equal (1, Application.loadedLevel);
		GameObject.Find ("b_0_1").transform.eulerAngles.z = 359.99f;
		Application.Frame (0, null);
		for (int lvl = 2; lvl < 6; lvl++) {
			Assert.Equal (lvl, Application.loadedLevel);
			foreach (var o in GameObject.scene.ToArray ())
				while (o.name.StartsWith ("b_") && o.transform.eulerAngles.z != 0)
					Application.Frame (0, o);
		}
		Application.Frame (0, null);
		Assert.Equal (6, Application.loadedLevel);
	}
}
