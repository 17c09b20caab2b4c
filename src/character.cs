/*
 * Character select for two players. index1 and index2 hold each player's choice from 1 to 4, and
 * ready1 and ready2 whether each has locked in; this class only reads them. Each frame it stacks a
 * player's four slot objects at slot one's x and y, with the chosen slot at z 0 and the rest at z
 * 1. It also moves each ready mark to z -1 when ready and to z 3 otherwise, and loads "Scene1"
 * once both ready values are 1.
 */
using UnityEngine;

public class character : MonoBehaviour {
/// <summary>
/// One slot object per plane choice; their x and y follow slot one every frame.
/// </summary>
public GameObject PlayerOneSlot1;
public GameObject PlayerOneSlot2;
public GameObject PlayerOneSlot3;
public GameObject PlayerOneSlot4;
/// <summary>
/// 0 means not ready and 1 means ready; any other value leaves the ready mark where it is.
/// </summary>
public int ready1;

/// <summary>
/// Moved only along z, according to ready1.
/// </summary>
public GameObject PlayerOneReadyMark;

public GameObject PlayerTwoSlot1;
public GameObject PlayerTwoSlot2;
public GameObject PlayerTwoSlot3;
public GameObject PlayerTwoSlot4;
public int ready2;

public GameObject PlayerTwoReadyMark;
/// <summary>
/// Player one starts on choice 1 and player two on choice 2.
/// </summary>
public int index1 = 1;
public int index2 = 2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
// Slot one is written first, but only its z changes, so the other slots still take its x and y.
// For example, index1 3 puts slot three at z 0 and slots one, two and four at z 1. An index
// outside 1 to 4 leaves all four slots where they were.
if(index1 == 1){
PlayerOneSlot1.transform.position = new Vector3(PlayerOneSlot1.transform.position.x, PlayerOneSlot1.transform.position.y, 0f);
PlayerOneSlot2.transform.position = new Vector3(PlayerOneSlot1.transform.position.x, PlayerOneSlot1.transform.position.y, 1f);
PlayerOneSlot3.transform.position = new Vector3(PlayerOneSlot1.transform.position.x, PlayerOneSlot1.transform.position.y, 1f);
PlayerOneSlot4.transform.position = new Vector3(PlayerOneSlot1.transform.position.x, PlayerOneSlot1.transform.position.y, 1f);
}	

if(index1 == 2){
PlayerOneSlot1.transform.position = new Vector3(PlayerOneSlot1.transform.position.x, PlayerOneSlot1.transform.position.y, 1f);
PlayerOneSlot2.transform.position = new Vector3(PlayerOneSlot1.transform.position.x, PlayerOneSlot1.transform.position.y, 0f);
PlayerOneSlot3.transform.position = new Vector3(PlayerOneSlot1.transform.position.x, PlayerOneSlot1.transform.position.y, 1f);
PlayerOneSlot4.transform.position = new Vector3(PlayerOneSlot1.transform.position.x, PlayerOneSlot1.transform.position.y, 1f);
}
if(index1 == 3){
PlayerOneSlot1.transform.position = new Vector3(PlayerOneSlot1.transform.position.x, PlayerOneSlot1.transform.position.y, 1f);
PlayerOneSlot2.transform.position = new Vector3(PlayerOneSlot1.transform.position.x, PlayerOneSlot1.transform.position.y, 1f);
PlayerOneSlot3.transform.position = new Vector3(PlayerOneSlot1.transform.position.x, PlayerOneSlot1.transform.position.y, 0f);
PlayerOneSlot4.transform.position = new Vector3(PlayerOneSlot1.transform.position.x, PlayerOneSlot1.transform.position.y, 1f);
}
if(index1 == 4){
PlayerOneSlot1.transform.position = new Vector3(PlayerOneSlot1.transform.position.x, PlayerOneSlot1.transform.position.y, 1f);
PlayerOneSlot2.transform.position = new Vector3(PlayerOneSlot1.transform.position.x, PlayerOneSlot1.transform.position.y, 1f);
PlayerOneSlot3.transform.position = new Vector3(PlayerOneSlot1.transform.position.x, PlayerOneSlot1.transform.position.y, 1f);
PlayerOneSlot4.transform.position = new Vector3(PlayerOneSlot1.transform.position.x, PlayerOneSlot1.transform.position.y, 0f);
}
// Same layout for player two, anchored on PlayerTwoSlot1.
if(index2 == 1){
PlayerTwoSlot1.transform.position = new Vector3(PlayerTwoSlot1.transform.position.x, PlayerTwoSlot1.transform.position.y, 0f);
PlayerTwoSlot2.transform.position = new Vector3(PlayerTwoSlot1.transform.position.x, PlayerTwoSlot1.transform.position.y, 1f);
PlayerTwoSlot3.transform.position = new Vector3(PlayerTwoSlot1.transform.position.x, PlayerTwoSlot1.transform.position.y, 1f);
PlayerTwoSlot4.transform.position = new Vector3(PlayerTwoSlot1.transform.position.x, PlayerTwoSlot1.transform.position.y, 1f);
}	

if(index2 == 2){
PlayerTwoSlot1.transform.position = new Vector3(PlayerTwoSlot1.transform.position.x, PlayerTwoSlot1.transform.position.y, 1f);
PlayerTwoSlot2.transform.position = new Vector3(PlayerTwoSlot1.transform.position.x, PlayerTwoSlot1.transform.position.y, 0f);
PlayerTwoSlot3.transform.position = new Vector3(PlayerTwoSlot1.transform.position.x, PlayerTwoSlot1.transform.position.y, 1f);
PlayerTwoSlot4.transform.position = new Vector3(PlayerTwoSlot1.transform.position.x, PlayerTwoSlot1.transform.position.y, 1f);
}
if(index2 == 3){
PlayerTwoSlot1.transform.position = new Vector3(PlayerTwoSlot1.transform.position.x, PlayerTwoSlot1.transform.position.y, 1f);
PlayerTwoSlot2.transform.position = new Vector3(PlayerTwoSlot1.transform.position.x, PlayerTwoSlot1.transform.position.y, 1f);
PlayerTwoSlot3.transform.position = new Vector3(PlayerTwoSlot1.transform.position.x, PlayerTwoSlot1.transform.position.y, 0f);
PlayerTwoSlot4.transform.position = new Vector3(PlayerTwoSlot1.transform.position.x, PlayerTwoSlot1.transform.position.y, 1f);
}
if(index2 == 4){
PlayerTwoSlot1.transform.position = new Vector3(PlayerTwoSlot1.transform.position.x, PlayerTwoSlot1.transform.position.y, 1f);
PlayerTwoSlot2.transform.position = new Vector3(PlayerTwoSlot1.transform.position.x, PlayerTwoSlot1.transform.position.y, 1f);
PlayerTwoSlot3.transform.position = new Vector3(PlayerTwoSlot1.transform.position.x, PlayerTwoSlot1.transform.position.y, 1f);
PlayerTwoSlot4.transform.position = new Vector3(PlayerTwoSlot1.transform.position.x, PlayerTwoSlot1.transform.position.y, 0f);
}
// Each ready mark sits at z 3 while waiting and at z -1 once ready.
if(ready1 == 0){
PlayerOneReadyMark.transform.position = new Vector3(PlayerOneReadyMark.transform.position.x, PlayerOneReadyMark.transform.position.y, 3f);
}
if(ready1 == 1){
PlayerOneReadyMark.transform.position = new Vector3(PlayerOneReadyMark.transform.position.x, PlayerOneReadyMark.transform.position.y, -1f);
}
if(ready2 == 0){
PlayerTwoReadyMark.transform.position = new Vector3(PlayerTwoReadyMark.transform.position.x, PlayerTwoReadyMark.transform.position.y, 3f);
}
if(ready2 == 1){
PlayerTwoReadyMark.transform.position = new Vector3(PlayerTwoReadyMark.transform.position.x, PlayerTwoReadyMark.transform.position.y, -1f);
}
// Checked every frame, so the scene loads on the first frame in which both players are ready.
// Application.LoadLevel loads the scene by name.
if(ready1 == 1 && ready2 == 1){
Application.LoadLevel("Scene1");
}
}
}
