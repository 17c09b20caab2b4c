using UnityEngine;

public class SelectionState : MonoBehaviour {
public int tempindex1;
public int tempindex2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Copies each frame while "char" exists; afterwards the last choices stay.
	GameObject chara = GameObject.Find("char");
	if(chara != null){
	tempindex1 = chara.GetComponent<character>().index1;
	tempindex2 = chara.GetComponent<character>().index2;
	}
	}
}
