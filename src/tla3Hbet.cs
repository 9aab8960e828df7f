/*
 * Moves the object up and down: up at vit units per second for two seconds, then down for the same
 * time, repeating.
 */
using UnityEngine;

public class tla3Hbet : MonoBehaviour {
    float twoMO;
    Rigidbody2D wahchon;
    public float two = 2;
    int a = 1;
    public float vit = 5;
    string derii;
	// Use this for initialization
	void Start () {
        twoMO = two;
	}
	
	// Update is called once per frame
	void Update () {

        if (twoMO > 0)
        {
            twoMO -= Time.deltaTime;
            if (a == 1)
            {
                transform.position += Vector3.up * vit * Time.deltaTime;

            }
            else if (a == 0)
            {
                transform.position += Vector3.down * vit * Time.deltaTime;
            }
        }
        else
        {
            // Flip direction and restart the leg. With the defaults of 2 s and 5 units/s, each leg
            // is about 10 units, so the object returns near its start.
            if (a == 1)
            {
                a = 0;
            
            }
            else if (a == 0)
            {
                a = 1;
            }
            twoMO = two;
        }
    }
}
