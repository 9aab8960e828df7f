/*
 * Projectile that moves right at velx units per second, is removed moda seconds after it starts,
 * and also on any collision except with objects tagged "ardi".
 */
using UnityEngine;

public class rmya : MonoBehaviour {
    public float velx = 40;
    Rigidbody2D rb;
    public float moda = 0.8f;
                                // Use this for initialization
    void Start () {
        rb = GetComponent<Rigidbody2D>() ;
	}
	
	// Update is called once per frame
	void Update () {
        rb.transform.position += Vector3.right * velx * Time.deltaTime;



        Destroy(gameObject, moda);
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "ardi")
        {
            return;
        }

        Destroy(gameObject);

    }
}
