/*
 * Projectile that flies right at velx units per second and is removed 2 s after it starts. On
 * touching anything not tagged driZwin or mosa3idWahch, it leaves an nfijar object where it hit
 * and removes itself.
 */
using UnityEngine;

public class kortas : MonoBehaviour {
    public float velx = 40;
    Rigidbody2D rb;
    Vector3 blasa;
    public GameObject nfijar;
    // Use this for initialization
    void Start () {
        rb = GetComponent<Rigidbody2D>() ;
	}
	
	// Update is called once per frame
	void Update () {
        rb.transform.position += Vector3.right * velx * Time.deltaTime;



        Destroy(gameObject, 2);
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("driZwin") || other.gameObject.CompareTag("mosa3idWahch"))
        {
            return;
        }

        blasa = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        Instantiate(nfijar, blasa, Quaternion.identity);
        Destroy(gameObject);
        
    }
    
}
