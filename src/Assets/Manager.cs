/*
 * On each left click, checks whether every piece in the current level's grid has been turned to
 * its target quarter turn and, if so, loads the next scene by build index. Start fills one
 * Transform grid, chosen by the loaded level (1 to 5), with scene objects named b_row_col;
 * gotoCheck passes that grid with its answer array and size to check. Moves is a static counter
 * that other scripts increment.
 */
using UnityEngine;

public class Manager : MonoBehaviour {
	public static int Moves;
	int [,] ans0;
	int [,]	ans1;
	int [,] ans2;
	int [,] ans3;
	int [,]	ans4;
	Transform[,] tra0;
	Transform[,] tra1;
	Transform[,] tra2;
	Transform[,] tra3;
	Transform[,] tra4;
	/// <summary>
	/// Loop counters are fields, shared by the loops in Start and check.
	/// </summary>
	int i;
	int j;
	// Use this for initialization
	void Start () {
		print (Application.loadedLevel);
		ans0 = new int[1, 2];
		ans0 [0, 0] = 0;
		ans0 [0, 1] = 0;
		ans1 = new int[1, 2];
		ans1 [0, 0] = 0;
		ans1 [0, 1] = 0;
		ans2 = new int[2, 2];
		ans2 [0, 0] =0;
		ans2 [0, 1] =0;
		ans2 [1, 0] =0;
		ans2 [1, 1] =0;
		ans3 = new int[2, 2];
		ans3 [0, 0] =0;
		ans3 [0, 1] =0;
		ans3 [1, 0] =0; 
		ans3 [1, 1] = 0;
		ans4 = new int[2, 2];
		ans4 [0, 0] =0; 
		ans4 [0, 1] = 0;
		ans4 [1, 0] = 0; 
		ans4 [1, 1] = 0;



		// Only the grid for the loaded level is filled; the others stay null.
		if (Application.loadedLevel ==1) 
		{
			tra0 = new Transform[1,2];
			for(i=0;i<1;i++)
			{
				for(j=0; j<2;j++)
				{
					tra0[i,j] = GameObject.Find("b_"+i+"_"+j).transform;
				}
			}
			print (tra0 [0, 0].gameObject);
		}
		if (Application.loadedLevel ==2) 
		{
			tra1 = new Transform[1,2];
			for(i=0;i<1;i++)
			{
				for(j=0; j<2;j++)
				{
					tra1[i,j] = GameObject.Find("b_"+i+"_"+j).transform;
				}
			}
		}
		if (Application.loadedLevel == 3) 
		{
			tra2 = new Transform [2, 2];
			for (i=0; i<2; i++)
			{
				for (j=0;j<2;j++)
				{
					tra2 [i, j] = GameObject.Find ("b_" + i + "_" + j).transform;
				}
			}
		}
		if (Application.loadedLevel ==4) 
		{
			tra3 = new Transform [2, 2];
			for (i=0; i<2; i++)
			{
				for (j=0;j<2;j++)
				{
					tra3 [i, j] = GameObject.Find ("b_" + i + "_" + j).transform;
				}
			}
		}
		if (Application.loadedLevel == 5) 
		{
			tra4 = new Transform [2, 2];
			for (i=0; i<2; i++)
			{
				for (j=0;j<2;j++)
				{
					tra4 [i, j] = GameObject.Find ("b_" + i + "_" + j).transform;
				}
			}
		}
	}
	void check(Transform[,] tran,int[,] val, int x, int y) 
	{
		for (i=0; i<x; i++) 
		{
			for (j=0;j<y;j++)
			{
				// Rounds z to the nearest quarter turn: 89.6 gives 134.6, then 1; 359.9 gives 404,
				// then 4 % 4 = 0. Any mismatch returns without loading.
				if(((int)(tran[i,j].eulerAngles.z + 45))/90 % 4 != val[i,j]) 
				{
					return;
				}
			}
		}
		NextLevel ();
	}

	void NextLevel()
	{
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	public void gotoCheck()
	{
		switch(Application.loadedLevel) 
		{
			case 1:
				check (tra0, ans0, 1, 2);
				break;
			case 2:
				check (tra1, ans1, 1, 2);
				break;
			case 3:
				check(tra2 , ans2 , 2, 2);
				break;
			case 4:
				check(tra3 , ans3 , 2, 2);
				break;
			case 5:
				check(tra4 , ans4 , 2, 2);
				break;
			// Other levels have no answer grid, so nothing is checked.
			default:
				break;
		}
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			gotoCheck ();
			Debug.Log (Moves);
		}
	}
}
