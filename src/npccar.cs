/*
 * Drives an NPC traffic car forward each frame while UIMenu.countdown is above zero. It clamps the
 * car to x between -6 and 6 and sends it back 230 units with a lane reset once z passes 200. A
 * collision plays a sound, throws the car backwards and sideways, and tells firep where to show
 * sparks. Hits with "traf_police" are added to the static collision count.
 */
using UnityEngine;
using System;
public class npccar : MonoBehaviour {

    string collisionname=string.Empty;
	// Use this for initialization
	public float runSpeed=0.5f;

	/// <summary>
	/// Records this car's own name once per hit, for up to 10 hits. lastRecorded is the index of
	/// the last filled slot, with -1 meaning none.
	/// </summary>
	string[] collisionCar = new string[10]; 
    int lastRecorded=-1;
    public static int collision;
    public AudioSource AS;
    // Use this for initialization
    void Start () {

	}
    int hits = 0;
    int sparkFrames = 0;
    public float ratex;
    public float sp = -0.5f;
    // Update is called once per frame
    void Update()
    {


		// Once the car has any recorded hit, every frame moves firep.firelocal to the car's
		// position, so the sparks follow it. sparkFrames grows by one for each recorded entry.
		for (int i = 0; i <= lastRecorded; i++) {

			if (string.Compare(gameObject.name, collisionCar [i]) == 0) {
				firep.firelocal = transform.position;
				sparkFrames++;
			}
		}

        transform.rotation= Quaternion.Euler(0,0,1);
        if (UIMenu.countdown > 0)
        {
            transform.Translate(new Vector3(ratex,0, runSpeed));
        }

        transform.position = new Vector3(transform.position.x,0,transform.position.z);

        if (transform.position.x > 6f)
        {
            transform.position = new Vector3(6f, 0, transform.position.z);
        }
        if (transform.position.x < -6f)
        {
            transform.position = new Vector3(-6f, 0, transform.position.z);
        }
        if (UIMenu.countdown > 0)
        {
            // After a hit sets runSpeed to -0.8, it climbs by 0.03 per frame. After 44 frames it
            // reaches 0.52 and is capped at 0.5, so the car reverses and then recovers.
            if (runSpeed < 0.5f)
            {
                runSpeed += 0.03f;
            }
        }
        if (runSpeed>0.5f)
        {
            runSpeed = 0.5f;
        }
        if (UIMenu.countdown > 0)
        {
            // When the car is recycled, its lane is chosen by name: traf_veh1 goes to x 0,
            // traf_veh3 goes to x 5, and every other car goes to x -5.
            if (transform.position.z > 200.0f)
            {
                transform.Translate(new Vector3(0.0f, 0.0f, -230.0f));
                transform.rotation = Quaternion.Euler(0, 0, 1);

                ratex = 0f;
                if (gameObject.name == "traf_veh1")
                {
                    transform.position = new Vector3(0, 0, transform.position.z);
                }
                else if (gameObject.name == "traf_veh3")
                {
                    transform.position = new Vector3(5, 0, transform.position.z);
                }
                else
                {
                    transform.position = new Vector3(-5, 0, transform.position.z);
                }
                ratex = 0f;
            }
        }
    }
    void OnCollisionEnter(Collision collisionInfo)
    {

        // Collisions are ignored once the countdown has run out.
        if (UIMenu.countdown <= 0)
        {
            return;
        }
        AS.Play();

        ContactPoint contact = collisionInfo.contacts[0];
        runSpeed = -0.8f;

        transform.position = new Vector3(transform.position.x, 0, transform.position.z);

        hits++;

        // The sideways drift cycles with the hit count: the first hit gives -0.5, the second 0,
        // the third 0.5, and then the cycle repeats.
        if (hits % 3 == 0)
        {
            ratex = 0.5f;
        }
        else if (hits % 3 == 1)
        {
            ratex = -0.5f;
        }
        else{
        ratex = 0f;
        }
        collisionname = collisionInfo.gameObject.name;
        // Only collisions with the player car named "traf_police" are counted in the static field
        // shared by all NPC cars.
        if (collisionname.Equals("traf_police"))
        {
            collision++;
        }
        // Only the first 10 hits record this car's name; after that, further hits are no longer
        // stored.
        if (lastRecorded < 9)
        {
            lastRecorded++;
            collisionCar[lastRecorded] = gameObject.name;
        }

        // Setting play to 1 starts firep's three-frame Play burst at the contact point.
        firep.firelocal = contact.point;
        firep.play = 1;

    }

}
