/*
 * Any collision sets end, after which each GUI pass shows a message and loads levelSelect.
 */
using UnityEngine;

public class Congratulation : MonoBehaviour
{
	public bool end;  
	public int levelSelect = 2;
	
	void OnCollisionEnter(Collision col){
		end = true;
	}

	void OnGUI(){
		if(end){
			GUI.Label(new Rect(Screen.width/2,Screen.height/2,300,50),"Congratulation!");
			Application.LoadLevel(levelSelect);
		}
	}
}
