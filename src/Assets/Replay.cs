/*
 * Draws a menu box whose buttons reload scene index level or go to scene 0.
 */
using UnityEngine;

public class Replay : MonoBehaviour
{
	public int level;
	
	void OnGUI()
	{
		GUI.Box(new Rect(10, 10, 120, 90), "Menu");
		if (GUI.Button(new Rect(20, 40, 100, 20), "Restart Level"))
			Application.LoadLevel(level);
		if (GUI.Button(new Rect(20, 70, 100, 20), "Title Screen"))
			Application.LoadLevel(0);
	}
}
