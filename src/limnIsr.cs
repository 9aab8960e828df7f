/*
 * Moves the object back and forth horizontally: right at vit units per second for two seconds,
 * then left for the same time, repeating.
 */
using UnityEngine;

public class limnIsr : MonoBehaviour {
    float twoMO;
    Rigidbody2D wahchon;
    public float two = 2;
    int a = 1;
    public float vit = 5;
    public GameObject derii;
    int n ;
    float tow = 1;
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
                transform.position += Vector3.right * vit * Time.deltaTime;

            }
            else if (a == 0)
            {
                transform.position += Vector3.left * vit * Time.deltaTime;
            }
        }
        else
        {
            // Reverse direction and restart the timer. With the defaults of 2 s and 5 units/s,
            // each leg covers about 10 units.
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
