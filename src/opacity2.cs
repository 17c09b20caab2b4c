using UnityEngine;
using UnityEngine.UI;

public class opacity2 : MonoBehaviour {
public float Alpha;
public float Red;
public float Green;
public float Blue;
private int countdown = 200;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// The fade only starts once Alpha is raised above 0. From there it climbs 0.05 per frame, and
	// after it reaches 0.7, 200 more frames pass before the title loads.
	if(Alpha>0 && Alpha < 0.7){
	Alpha = Alpha + 0.05f;
	}
	if(Alpha>=0.7){
	countdown = countdown -1;
	}
	GetComponent<Image>().color = new Color (Red,Green,Blue,Alpha);
	if(countdown <= 0){
	Application.LoadLevel("title");
	}
	}
}
