/*
 * Acts as a hold-to-turn button: pointer down sets turning, pointer up clears it. While the button
 * is held, each frame rotates target about z by the turn rate copied from plane or plane2. ID 0
 * and 1 use player one's rate and ID 2 and 3 use player two's, with even IDs turning negative. The
 * rotation is per frame, so a rate of 4 at 60 fps turns 240 degrees a second.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class control : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
public int ID;
public GameObject target;
public float rotationz;
public float rotationz2;
public plane PlaneOne;
public plane2 PlaneTwo;
private bool turning;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	rotationz = PlaneOne.rotationz;
	rotationz2 = PlaneTwo.rotationz2;
	if(Input.touchCount>0){
	Debug.Log(Input.GetTouch(0).rawPosition);
	}
	if(turning == true){
	if(ID == 0){
	target.transform.Rotate(-Vector3.forward * rotationz);
	}
	if(ID == 1){
	target.transform.Rotate(Vector3.forward * rotationz);
	}
	if(ID == 2){
	target.transform.Rotate(-Vector3.forward * rotationz2);
	}
	if(ID == 3){
	target.transform.Rotate(Vector3.forward * rotationz2);
	}
	}
	}	

public void OnPointerDown(PointerEventData eventData){
turning = true;
}

public void OnPointerUp(PointerEventData eventData){

turning = false;

}

}
