using UnityEngine;
using UnityEngine.UI;

public class PlaneTwoHealthBar : MonoBehaviour {
public plane2 hape;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Fill is current health over max health. Unity clamps fillAmount to the range 0 to 1.
	GetComponent<Image>().fillAmount = hape.health2 /hape.maxhealth2;
	}
}
