using UnityEngine;
using UnityEngine.UI;

public class opacity : MonoBehaviour {
public float Alpha;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Fades 0.05 per frame. Alpha is not stopped at zero and keeps falling.
	Alpha = Alpha - 0.05f;
	GetComponent<Image>().color = new Color (255,0,0,Alpha);
	}
}
