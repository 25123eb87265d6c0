// The host: builds each scene and feeds the game the typed lines as clicks and buttons.
using System;
using UnityEngine;

public class Play {
	/// <summary>
	/// Every scene gets a Menu, but only levels 1 to 5 get tiles. Levels 1 and 2 get one row of two
	/// tiles and levels 3 to 5 get two rows.
	/// </summary>
	public static void Build (int lvl) {
		new GameObject ("Menu").AddComponent<Menu> ();
		if (lvl < 1 || lvl > 5)
			return;
		new GameObject ("Manager").AddComponent<Manager> ();
		for (int i = 0; i < (lvl < 3 ? 1 : 2); i++)
			for (int j = 0; j < 2; j++) {
				var t = new GameObject ("b_" + i + "_" + j);
				t.AddComponent<Rote> ();
				// Starts each tile turned; for example, in level 1 b_0_0 gets 90·((0+0+1)%3+1)=180
				// and b_0_1 gets 270.
				t.transform.Rotate (0f, 0f, 90f * ((i + j + lvl) % 3 + 1));
			}
	}
	public static void Main () {
		Application.build = Build;
		Application.LoadLevel (0);
		// The first frame runs the pending LoadLevel(0), so the menu scene exists before any
		// input.
		Application.Frame (-1, null);
		string line;
		while (!Application.quit && (line = Console.ReadLine ()) != null) {
			var w = line.Split (' ');
			// "L" and "R" become mouse buttons 0 and 1, and an optional second word names the
			// object under the pointer.
			if (w[0] == "L" || w[0] == "R")
				Application.Frame (w[0] == "L" ? 0 : 1, w.Length > 1 ? GameObject.Find (w[1]) : null);
			else {
				// Any other word is sent as a method name to the Menu's components, and then a
				// frame runs so that a requested level load happens.
				GameObject.Find ("Menu").SendMessage (w[0]);
				Application.Frame (-1, null);
			}
			Console.Write ("level " + Application.loadedLevel);
			foreach (var o in GameObject.scene)
				if (o.name.StartsWith ("b_"))
					Console.Write (" " + o + " " + o.transform.eulerAngles.z);
			Console.WriteLine ();
		}
	}
}
