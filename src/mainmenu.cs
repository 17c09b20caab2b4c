using UnityEngine;

public class mainmenu : MonoBehaviour {
public int ButtonId;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Button 0 opens "char" and button 1 opens "credits". Buttons 2 and 3 both return to "title".
	/// </summary>
	void OnMouseDown(){
	if(ButtonId == 0){
	Application.LoadLevel("char");
	}
	if(ButtonId == 1){
	Application.LoadLevel("credits");
	}
	if(ButtonId == 2){
	Application.LoadLevel("title");
	}
	if(ButtonId == 3){
	Application.LoadLevel("title");
	}
	}
}
