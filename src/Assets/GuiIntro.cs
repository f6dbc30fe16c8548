/*
 * Draws a title screen with a Start button that loads scene index 1 and a credits texture along
 * the bottom edge.
 */
using UnityEngine;

public class GuiIntro : MonoBehaviour
{
    public Texture2D Title;
   public Texture2D start; 
   public Texture2D credits; 
    void OnGUI()
    {
        GUI.Label(new Rect(Screen.width / 2, 50, 300, 600), Title);
        if (GUI.Button(new Rect(Screen.width/2,Screen.height/2,100,75),"Start"))
            Application.LoadLevel(1);
        GUI.Label(new Rect(50,Screen.height-50,Screen.width,50),credits);
    }
}
