using UnityEngine;

public class Rote : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseOver() {
		if (Input.GetMouseButtonDown (0)) 
		{
			// Left click turns 90 degrees, right click turns back. OnMouseOver needs a collider on
			// this object.
			transform.Rotate (0f, 0f, 90f);
			Manager.Moves++;
		}
		if (Input.GetMouseButtonDown (1)) 
		{
			transform.Rotate(0f,0f, -90f);
			Manager.Moves ++;
		}
	}
}
