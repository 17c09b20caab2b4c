using UnityEngine;

public class charselect : MonoBehaviour {
public int ButtonId;
public character chara;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown(){
	if(ButtonId == 0){
	// Cycles 1, 2, 3, 4, 1; an index of 0 goes to 1.
	chara.index1 = chara.index1 % 4 + 1;
	}
	if(ButtonId == 1){
	chara.ready1 = 1;
	}
	if(ButtonId == 2){
	chara.index2 = chara.index2 % 4 + 1;
	}
	if(ButtonId == 3){
	chara.ready2 = 1;
	}
	}
}
