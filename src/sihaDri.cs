/*
 * Tracks the player's health on the siiha slider and flashes the sora image on damage. Triggers
 * tagged kalb heal by 0.2 and are destroyed. Collisions with a9ab, fakh or btla hurt, and at 0 or
 * below dri is hidden with the dam effect and a sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class sihaDri : MonoBehaviour
{

    public Slider siiha;

    Vector2 blasa;

    public GameObject dam;

    public GameObject dri;

    public Image sora;


    bool damm;
    Color damcolr = new Color(0, 0, 0, 1);
    float smoo = 5;
    public AudioSource gamOv;
    public AudioSource tdrb;

    // Use this for initialization
    void Start()

    {

        siiha.value = 1;

        blasa = transform.position;

    }

    // Update is called once per frame

    void Update()

    {
        if (damm == true)
        {
            sora.color = damcolr;
        }
        else
        {
            sora.color = Color.Lerp(sora.color, Color.clear, smoo * Time.deltaTime);
        }
        // damm is cleared each frame, so a hit sets sora to opaque black for one frame. It then
        // fades toward clear by smoo times the frame time, about 8% per frame at 60 fps.
        damm = false;


    }

    void OnTriggerEnter2D(Collider2D other)

    {



        if (other.gameObject.CompareTag("kalb"))

        {
            siiha.value = siiha.value + 0.2f;
           
            Destroy(other.gameObject);

        }

    }

    void OnCollisionEnter2D(Collision2D other)

    {



        if (other.gameObject.tag == "a9ab" || other.gameObject.tag == "fakh" || other.gameObject.tag == "btla")

        {
            damm = true;
            siiha.value = siiha.value - 0.2f;
            if (other.gameObject.tag == "btla")
            {
                // btla costs 1.2 in all, so from 1.2 or less a single hit reaches 0.
                siiha.value--;
            }
            tdrb.Play();
            if (siiha.value <= 0)
            {
                blasa = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                



                Instantiate(dam, blasa, Quaternion.identity);
                gamOv.Play();
                dri.SetActive(false);
                
            }

        }

    }
}
