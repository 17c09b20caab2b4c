using UnityEngine;

public class bullet : MonoBehaviour {
public float timerz = 1f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
// Lifetime is counted in frames: subtracting 0.1 from 1 removes the bullet after about 10 frames.
timerz = timerz - 0.1f;
		if(timerz <= 0){
			Destroy(gameObject);
		}
	}
}
