/*
 * Runs one two-player match. Start reads both players' picks from the SelectionState on the object
 * named "temp", destroys each player's three unpicked bodies and HUD icons, and writes the pick's
 * speed, health, turn rate and bullet type into the plane and plane2 scripts. Each frame, Update
 * wraps both planes and the powerup across the screen edges, counts down a start delay before
 * setting ready to 1, and ends the match once either plane's health is 1 or below. winscene then
 * sets ready to 2, spawns the winner's coloured prefabs and tints the opacity2 overlay, which
 * fades in and later loads the title scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {
//temp
public SelectionState Selection;
//script
public plane PlaneOne;
public plane2 PlaneTwo;

//1p
public GameObject plane1;
public GameObject plane1_p1;
public GameObject plane1_p2;
public GameObject plane1_p3;
public GameObject plane1_p4;

//2p
public GameObject plane2;
public GameObject plane2_p1;
public GameObject plane2_p2;
public GameObject plane2_p3;
public GameObject plane2_p4;

//powerup
public GameObject powerup;

//ui1
public GameObject PlaneOneIcon1;
public GameObject PlaneOneIcon2;
public GameObject PlaneOneIcon3;
public GameObject PlaneOneIcon4;

//ui2
public GameObject PlaneTwoIcon1;
public GameObject PlaneTwoIcon2;
public GameObject PlaneTwoIcon3;
public GameObject PlaneTwoIcon4;

//win
public int win;
/// <summary>
/// One prefab per colour for each spawn point; winscene places the 1, 2 and 3 sets at locate1,
/// locate2 and locate3.
/// </summary>
public GameObject redwin1;
public GameObject bluewin1;
public GameObject greenwin1;
public GameObject yellowwin1;

public GameObject redwin2;
public GameObject bluewin2;
public GameObject greenwin2;
public GameObject yellowwin2;

public GameObject redwin3;
public GameObject bluewin3;
public GameObject greenwin3;
public GameObject yellowwin3;

public Transform locate1;
public Transform locate2;
public Transform locate3;
/// <summary>
/// Counted in frames, not seconds, since Update subtracts 1 each frame: 300 frames pass before both
/// planes get ready = 1.
/// </summary>
public int countdown = 300;

public Camera camera;
private float shakeAmount = .7f;
private float decreaseFactor = 1f;
float shake = 0f;
/// <summary>
/// shake is the remaining shake time in seconds. cam_counter drops from 10 to 9 when the shake
/// starts, so the start condition in Update holds only once.
/// </summary>
int cam_counter= 10;

public opacity2 effect;
	// Use this for initialization
	void Start () {
	// Setup runs only when Selection is left empty in the inspector. If it is assigned there, no
	// bodies are destroyed and no stats are written.
	if(Selection == null){
Selection = GameObject.Find("temp").GetComponent<SelectionState>();
// Pick 1 gives speed 3, health 100, turn 2. Pick 2 gives speed 2, health 100, turn 4. Pick 3 gives
// speed 2, health 140, turn 3. Pick 4 gives speed 3.5, health 60, turn 2. Each branch keeps only
// the body and icon with its own number; a value outside 1 to 4 destroys nothing and leaves the
// script values as they were.
if(Selection.tempindex1 == 1){
Destroy(plane1_p2);
Destroy(plane1_p3);
Destroy(plane1_p4);
Destroy(PlaneOneIcon2);
Destroy(PlaneOneIcon3);
Destroy(PlaneOneIcon4);
PlaneOne.speed = 3;
PlaneOne.health = 100;
// maxhealth matches health so the health bar, health divided by maxhealth, starts full.
PlaneOne.maxhealth = 100;
PlaneOne.rotationz = 2;
PlaneOne.bullettype = 1;
}
else if(Selection.tempindex1 == 2){
Destroy(plane1_p1);
Destroy(plane1_p3);
Destroy(plane1_p4);
Destroy(PlaneOneIcon1);
Destroy(PlaneOneIcon3);
Destroy(PlaneOneIcon4);
PlaneOne.speed = 2;
PlaneOne.health = 100;
PlaneOne.maxhealth = 100;
PlaneOne.rotationz = 4;
PlaneOne.bullettype = 2;
}
else if(Selection.tempindex1 == 3){
Destroy(plane1_p1);
Destroy(plane1_p2);
Destroy(plane1_p4);
Destroy(PlaneOneIcon1);
Destroy(PlaneOneIcon2);
Destroy(PlaneOneIcon4);
PlaneOne.speed = 2;
PlaneOne.health = 140;
PlaneOne.maxhealth = 140;
PlaneOne.rotationz = 3;
PlaneOne.bullettype = 3;
}
else if(Selection.tempindex1 == 4){
Destroy(plane1_p1);
Destroy(plane1_p2);
Destroy(plane1_p3);
Destroy(PlaneOneIcon1);
Destroy(PlaneOneIcon2);
Destroy(PlaneOneIcon3);
PlaneOne.speed = 3.5f;
PlaneOne.health = 60;
PlaneOne.maxhealth = 60;
PlaneOne.rotationz = 2;
PlaneOne.bullettype = 4;
}

// Same table for player two, written to plane2's suffixed fields.
if(Selection.tempindex2 == 1){
Destroy(plane2_p2);
Destroy(plane2_p3);
Destroy(plane2_p4);
Destroy(PlaneTwoIcon2);
Destroy(PlaneTwoIcon3);
Destroy(PlaneTwoIcon4);
PlaneTwo.speed2 = 3;
PlaneTwo.health2 = 100;
PlaneTwo.maxhealth2 = 100;
PlaneTwo.rotationz2 = 2;
PlaneTwo.bullettype = 1;
}
else if(Selection.tempindex2 == 2){
Destroy(plane2_p1);
Destroy(plane2_p3);
Destroy(plane2_p4);
Destroy(PlaneTwoIcon1);
Destroy(PlaneTwoIcon3);
Destroy(PlaneTwoIcon4);
PlaneTwo.speed2 = 2;
PlaneTwo.health2 = 100;
PlaneTwo.maxhealth2 = 100;
PlaneTwo.rotationz2 = 4;
PlaneTwo.bullettype = 2;
}
else if(Selection.tempindex2 == 3){
Destroy(plane2_p1);
Destroy(plane2_p2);
Destroy(plane2_p4);
Destroy(PlaneTwoIcon1);
Destroy(PlaneTwoIcon2);
Destroy(PlaneTwoIcon4);
PlaneTwo.speed2 = 2;
PlaneTwo.health2 = 140;
PlaneTwo.maxhealth2 = 140;
PlaneTwo.rotationz2 = 3;
PlaneTwo.bullettype = 3;
}
else if(Selection.tempindex2 == 4){
Destroy(plane2_p1);
Destroy(plane2_p2);
Destroy(plane2_p3);
Destroy(PlaneTwoIcon1);
Destroy(PlaneTwoIcon2);
Destroy(PlaneTwoIcon3);
PlaneTwo.speed2 = 3.5f;
PlaneTwo.health2 = 60;
PlaneTwo.maxhealth2 = 60;
PlaneTwo.rotationz2 = 2;
PlaneTwo.bullettype = 4;
}
}
	}
	
	// Update is called once per frame
	void Update () {
	if(win == 0){
	//player 1
	if(plane1.transform.position.x < -3){
	plane1.transform.position = new Vector2(3f,plane1.transform.position.y);
	}
	if(plane1.transform.position.x > 3){
	plane1.transform.position = new Vector2(-3f,plane1.transform.position.y);
	}
	if(plane1.transform.position.y < -3.7f){
	plane1.transform.position = new Vector2(plane1.transform.position.x,3.7f);
	}
	if(plane1.transform.position.y > 3.7f){
	plane1.transform.position = new Vector2(plane1.transform.position.x,-3.7f);
	}
	
	//player 2
	if(plane2.transform.position.x < -3){
	plane2.transform.position = new Vector2(3f,plane2.transform.position.y);
	}
	if(plane2.transform.position.x > 3){
	plane2.transform.position = new Vector2(-3f,plane2.transform.position.y);
	}
	if(plane2.transform.position.y < -3.7f){
	plane2.transform.position = new Vector2(plane2.transform.position.x,3.7f);
	}
	if(plane2.transform.position.y > 3.7f){
	plane2.transform.position = new Vector2(plane2.transform.position.x,-3.7f);
	}
		//powerup
	if(powerup.transform.position.x < -3){
	powerup.transform.position = new Vector2(3f,powerup.transform.position.y);
	}
	if(powerup.transform.position.x > 3){
	powerup.transform.position = new Vector2(-3f,powerup.transform.position.y);
	}
	if(powerup.transform.position.y < -3.7f){
	powerup.transform.position = new Vector2(powerup.transform.position.x,3.7f);
	}
	if(powerup.transform.position.y > 3.7f){
	powerup.transform.position = new Vector2(powerup.transform.position.x,-3.7f);
	}
	}
	
	// Once countdown reaches zero with no winner, it is held at 0 and ready = 1 is written again
	// every frame.
	countdown = countdown - 1;
	if(countdown <= 0 && win == 0){
	countdown = 0;
	PlaneOne.ready = 1;
	PlaneTwo.ready = 1;
	}
	// Player one is checked first. If both planes reach 1 or below in the same frame, player two
	// wins, and the second test fails because win is no longer 0.
	if(PlaneOne.health <= 1 && win == 0){
	win = 2;
	winscene();
	}
	if(PlaneTwo.health2 <= 1 && win == 0){
	win = 1;
	winscene();
	}

	//camera shake
	if(win != 0 && cam_counter == 10){
	shake = 1f;
	cam_counter = cam_counter - 1;
	}
	if(shake > 0){
	// insideUnitSphere times 0.7 gives an offset of up to 0.7 units, and the next line forces z
	// back to -12 so only x and y jitter. With shake starting at 1 and decreaseFactor at 1, the
	// jitter lasts about one second.
	camera.transform.localPosition = Random.insideUnitSphere * shakeAmount;
	camera.transform.position = new Vector3(camera.transform.position.x, camera.transform.position.y, -12f);
	shake = shake - Time.deltaTime * decreaseFactor;
	}
	if(cam_counter <= 0){
	shake = 0f;
	camera.transform.position = new Vector3(0f, 0f, -12f);
	}
}

	/// <summary>
	/// Called from the frame in which win is set, and sets ready = 2 on both planes. The winner's
	/// pick chooses the colour: 1 red, 2 blue, 3 green, 4 yellow, with the overlay set to the
	/// matching RGB. Alpha 0.1 is above zero, which lets opacity2 start raising it.
	/// </summary>
	void winscene(){
	PlaneOne.ready = 2;
	PlaneTwo.ready = 2;

	if(win == 1){
	if(Selection.tempindex1 == 1){
	Instantiate(redwin1,locate1.position, Quaternion.identity);
	Instantiate(redwin2,locate2.position, Quaternion.identity);
	Instantiate(redwin3,locate3.position, Quaternion.identity);
	effect.Red = 1;
	effect.Green = 0;
	effect.Blue = 0;
	effect.Alpha = 0.1f;
	}
	if(Selection.tempindex1 == 2){
	Instantiate(bluewin1,locate1.position, Quaternion.identity);
	Instantiate(bluewin2,locate2.position, Quaternion.identity);
	Instantiate(bluewin3,locate3.position, Quaternion.identity);
	effect.Red = 0;
	effect.Green = 0;
	effect.Blue = 1;
	effect.Alpha = 0.1f;
	}
	if(Selection.tempindex1 == 3){
	Instantiate(greenwin1,locate1.position, Quaternion.identity);
	Instantiate(greenwin2,locate2.position, Quaternion.identity);
	Instantiate(greenwin3,locate3.position, Quaternion.identity);
	effect.Red = 0;
	effect.Green = 1;
	effect.Blue = 0;
	effect.Alpha = 0.1f;
	}
	if(Selection.tempindex1 == 4){
	Instantiate(yellowwin1,locate1.position, Quaternion.identity);
	Instantiate(yellowwin2,locate2.position, Quaternion.identity);
	Instantiate(yellowwin3,locate3.position, Quaternion.identity);
	effect.Red = 1;
	effect.Green = 1;
	effect.Blue = 0;
	effect.Alpha = 0.1f;
	}
	}

	// Mirror of the player one block, keyed on player two's pick.
	if(win == 2){
	if(Selection.tempindex2 == 1){
	Instantiate(redwin1,locate1.position, Quaternion.identity);
	Instantiate(redwin2,locate2.position, Quaternion.identity);
	Instantiate(redwin3,locate3.position, Quaternion.identity);
	effect.Red = 1;
	effect.Green = 0;
	effect.Blue = 0;
	effect.Alpha = 0.1f;
}
if(Selection.tempindex2 == 2){
	Instantiate(bluewin1,locate1.position, Quaternion.identity);
	Instantiate(bluewin2,locate2.position, Quaternion.identity);
	Instantiate(bluewin3,locate3.position, Quaternion.identity);
	effect.Red = 0;
	effect.Green = 0;
	effect.Blue = 1;
	effect.Alpha = 0.1f;
	}
	if(Selection.tempindex2 == 3){
	Instantiate(greenwin1,locate1.position, Quaternion.identity);
	Instantiate(greenwin2,locate2.position, Quaternion.identity);
	Instantiate(greenwin3,locate3.position, Quaternion.identity);
	effect.Red = 0;
	effect.Green = 1;
	effect.Blue = 0;
	effect.Alpha = 0.1f;
	}
	if(Selection.tempindex2 == 4){
	Instantiate(yellowwin1,locate1.position, Quaternion.identity);
	Instantiate(yellowwin2,locate2.position, Quaternion.identity);
	Instantiate(yellowwin3,locate3.position, Quaternion.identity);
	effect.Red = 1;
	effect.Green = 1;
	effect.Blue = 0;
	effect.Alpha = 0.1f;
	}}
	}
}
