/*
 * Same as plane, with its own speed2 and health2 fields, but hit only by colliders tagged bullet1.
 * In the example, bullet1 marks player one's shots. It moves only while ready is 1 and fires every
 * firerate frames, using bullet1 unless bullettype is 2, 3 or 4.
 */
using UnityEngine;

public class plane2 : MonoBehaviour {
public float speed2;
public float health2;
public float maxhealth2;
public float rotationz2;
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
	transform.position = transform.position + transform.up * speed2 * Time.deltaTime;
	firecounter = firecounter + 1;
	// With firerate 20 this is one shot every 20 frames.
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
	if(other.tag == "bullet1"){
	health2 = health2 - damage;
	Destroy(other.gameObject);
	Instantiate(explosion, transform.position, transform.rotation);
	flash.Alpha = 1;
	}
	}
}
