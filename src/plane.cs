/*
 * Moves its plane along its facing and fires a bullet every firerate frames, but only while ready
 * is 1. Any bullettype other than 2, 3 or 4 fires bullet1. A collider tagged bullet2 costs damage
 * health, is destroyed, spawns an explosion and sets the flash to full alpha; in the example that
 * tag marks player two's shots.
 */
using UnityEngine;

public class plane : MonoBehaviour {
public float speed;
public float health;
public float maxhealth;
public float rotationz;
public int bullettype;
public int ready;

//bullet
public GameObject bullet1;
public GameObject bullet2;
public GameObject bullet3;
public GameObject bullet4;
public float bulletspeed = 8f;
public int firerate = 20;
int firecounter = 0;

//hit
public float damage = 10f;
public GameObject explosion;
public opacity flash;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if(ready == 1){
	transform.position = transform.position + transform.up * speed * Time.deltaTime;
	firecounter = firecounter + 1;
	// At firerate 20 and 60 frames a second this is three shots a second.
	if(firecounter >= firerate){
	firecounter = 0;
	GameObject shot = bullet1;
	if(bullettype == 2){
	shot = bullet2;
	}
	if(bullettype == 3){
	shot = bullet3;
	}
	if(bullettype == 4){
	shot = bullet4;
	}
	GameObject fired = Instantiate(shot, transform.position, transform.rotation);
	fired.GetComponent<Rigidbody2D>().velocity = transform.up * bulletspeed;
	}
	}
	}

	void OnTriggerEnter2D(Collider2D other){
	if(other.tag == "bullet2"){
	health = health - damage;
	Destroy(other.gameObject);
	Instantiate(explosion, transform.position, transform.rotation);
	flash.Alpha = 1;
	}
	}
}
