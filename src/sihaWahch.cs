/*
 * Tracks an enemy's health on the siiha slider. Each trigger from an object tagged kortas, or
 * collision with one tagged fakh, lowers it by da3f and activates canv. At 0 or below the enemy
 * removes itself, spawns dam 10 units lower and spawns kalbon at its position.
 */
using UnityEngine;
using UnityEngine.UI;

public class sihaWahch : MonoBehaviour

{

    public Slider siiha;

    Vector2 blasa;

    public GameObject dam;

    public GameObject kalbon;

    public GameObject canv;

    public float da3f = 0.2f;


    // Use this for initialization

    void Start()

    {

        siiha.value = 1;

        blasa = transform.position;

    }



    // Update is called once per frame

    void Update()

    {

    }

    void OnTriggerEnter2D(Collider2D other)

    {



        if (other.gameObject.CompareTag("kortas"))

        {

            siiha.value = siiha.value - da3f;

            canv.SetActive(true);

            if (siiha.value <= 0)

            {

                // Destroy takes effect at the end of the frame, so the lines below can still read
                // this transform's position.
                Destroy(gameObject);

                blasa = new Vector3(transform.position.x, transform.position.y - 10, 62);

       
                    Instantiate(dam, blasa, Quaternion.identity);

                blasa = new Vector3(transform.position.x, transform.position.y , 62);

                Instantiate(kalbon, blasa, Quaternion.identity);

            }

        }

    }

    void OnCollisionEnter2D(Collision2D other)
    {



        if (other.gameObject.tag == "fakh")

        {

            siiha.value = siiha.value - da3f;

            canv.SetActive(true);

            if (siiha.value <= 0)

            {

                Destroy(gameObject);

                blasa = new Vector3(transform.position.x, transform.position.y - 10, 62);


                Instantiate(dam, blasa, Quaternion.identity);

                blasa = new Vector3(transform.position.x, transform.position.y, 62);

                Instantiate(kalbon, blasa, Quaternion.identity);

            }

        }

    }

}
