using UnityEngine;
using UnityEngine.SceneManagement;

public class dontdestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// Kept across scene loads, then removed once Scene1 or credits becomes active.
	DontDestroyOnLoad(this); 
	}
	
	// Update is called once per frame
	void Update () {
	Scene currentScene = SceneManager.GetActiveScene();
	if (currentScene.name == "Scene1"){
	Destroy(gameObject);
	}
	if (currentScene.name == "credits"){
	Destroy(gameObject);
	}
	}
}
