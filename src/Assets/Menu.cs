/*
 * Button handlers that load scenes by build index 1, 7 or 0, or quit.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

	public void GotoMenu() {
		Application.LoadLevel (1);
	}
	public void Quit() {
		Application.Quit ();
	}
	public void Instructions() 
	{
		Application.LoadLevel (7);
	}
	public void Back() 
	{
		Application.LoadLevel (0);
	}
}
