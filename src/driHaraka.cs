using UnityEngine;

/// <summary>
/// Moves this object from button calls and drives two animators, this one and wold1's. Both always
/// get the same integer so they stay in step.
/// </summary>
public class driHaraka : MonoBehaviour
{
    public GameObject ard;
    public GameObject wold1;
    Animator drii;
    Animator dr;
    public string mafhmt;
    public string tabadol;
    int hmadi;
    int hmadii;
    float two;
    int tla9;
    Vector3 blasa;
    public GameObject taslimn;
    public GameObject taslisr;
    float i3ada;
    public AudioSource flo;
    int a;
    int hbas = 1;
    float y9dim;
    int chan;
    float two1;

    int flhwa;

    // Use this for initialization
    void Start()
    {
       
      
        // Random.Range with ints leaves out the upper bound, so this stores 1 or 2 and never 3.
        PlayerPrefs.SetInt("hhhh1", Random.Range(1, 3));//Publicites a affcher
        drii = GetComponent<Animator>();
        dr = wold1.GetComponent<Animator>();



        // With "hhhh2" unset or 0 the idle animation value is 0. Any other stored value gives 10.
        if (PlayerPrefs.GetInt("hhhh2", 0) == 0)
        {
            a = 0;
        }
        else
        {
            a = 10;
        }

        drii.SetInteger(mafhmt, a);
        dr.SetInteger(tabadol, a);

        transform.position += Vector3.left * 0 * Time.deltaTime;
        transform.position += Vector3.right * 0 * Time.deltaTime;
        transform.position += Vector3.up * 0 * Time.deltaTime;

        y9dim = transform.position.y;


    }

    // Update is called once per frame
    void Update()
    {

        

        // i3lanat sets "hhhh3" to 0 after its ad cooldown. This block then stops movement, restores
        // the idle animation once and sets the key back to 1.
        if (PlayerPrefs.GetInt("hhhh3", 0) == 0)
        {
            hmadi = 0;
            drii.SetInteger(mafhmt, a);
            dr.SetInteger(tabadol, a);
            hmadii = 0;
            PlayerPrefs.SetInt("hhhh3", 1);
        }

        // tla9 lasts at most one frame because the checks below always clear it, so each tlatas
        // call spawns one projectile. localRotation.y is the quaternion component: 0 after
        // Euler(0,0,0) and 1 after Euler(0,180,0). Facing right spawns taslimn 1.5 units ahead,
        // otherwise taslisr 1.5 units to the left.
        if (tla9 == 1)
        {
            
            if (transform.localRotation.y == 0)
            {
                blasa = new Vector3(transform.position.x + 1.5f, transform.position.y + 0.2f, transform.position.z);
                Instantiate(taslimn, blasa, Quaternion.identity);
            }
            else
            {
                blasa = new Vector3(transform.position.x - 1.5f, transform.position.y + 0.2f, transform.position.z);
                Instantiate(taslisr, blasa, Quaternion.identity);
            }
        }

        // flhwa is 0 while touching a ground tag, so y9dim follows the current height. In the air y9dim is
        // only resampled every 0.09 s.
        if (flhwa == 0 )
        {
            
            y9dim = transform.position.y;
        }
        // Staying within 0.05 of y9dim counts as no vertical movement. Then chan 0 lets the code
        // below pick the run or idle animation. Otherwise state 2 is set and chan -1 blocks that
        // choice.
        if (transform.position.y >= y9dim - 0.05f && transform.position.y <= y9dim + 0.05f)
        {
            chan = 0;
            if (tla9 == 1)
            {
                drii.SetInteger(mafhmt, 4);
                dr.SetInteger(tabadol, 4);
                tla9 = 0;
                chan = -1;
            }

        }
        else if (tla9 == 1)
        {
            drii.SetInteger(mafhmt, 4);
            dr.SetInteger(tabadol, 4);
            tla9 = 0;
            chan = -1;

        }
        else
        {
            drii.SetInteger(mafhmt, 2);
            dr.SetInteger(tabadol, 2);
            chan = -1;

        }

        // Resampling y9dim every 0.09 s turns a height change of more than 0.05 since the last sample
        // into a rise or fall.
        if (two1 > 0)
        {
            two1 = two1 - Time.deltaTime;
        }
        else
        {
            two1 = 0.09f;
            y9dim = transform.position.y;
        }


        
            




        if (hmadi == 1)
        {
            if (chan ==0)
            {
                drii.SetInteger(mafhmt, 1);
                dr.SetInteger(tabadol, 1);
                chan = -1;
            }
            transform.localRotation = Quaternion.Euler(0, 0, 0);
            transform.position += Vector3.right * 10 * Time.deltaTime;

        }
        else if (hmadi == 2)
        {
            if (chan == 0)
            {
                drii.SetInteger(mafhmt, 1);
                dr.SetInteger(tabadol, 1);
                chan = -1;
            }
            transform.localRotation = Quaternion.Euler(0, 180, 0);
            transform.position += Vector3.left * 10 * Time.deltaTime;
        }
        else if (hmadi == 0)
        {
            transform.position += Vector3.left * 0 * Time.deltaTime;
            if (chan == 0)
            {
                drii.SetInteger(mafhmt, a);
                dr.SetInteger(tabadol, a);
                chan = -1;
            }

        }


        // Rises at 25 units/s. na9az sets two to 0.6 and the rise stops once two drops below 0.4,
        // so it lasts about 0.2 s, roughly 5 units.
        if (hmadii == 1)
        {
            transform.position += Vector3.up * 25 * Time.deltaTime;
        }

        // hbas goes back to 1 only after two has run out, which blocks a new na9az jump until
        // then.
        if (two > 0)
        {
            two -= Time.deltaTime;
            if (two < 0.4f)
            {
                hmadii = 0;
                transform.position += Vector3.up * 0 * Time.deltaTime;
            }
        }
        else
            hbas = 1;





    }

    public void limn()
    {
        hmadi = 1;

    }
    public void isr()
    {
        hmadi = 2;
    }
    public void wo9af()
    {
        hmadi = 0;
    }
    /// <summary>
    /// Ignored while hbas is 0.
    /// </summary>
    public void na9az()
    {
        if (hbas == 1)
        {
            hmadii = 1;
            hbas = 0;
            two = 0.6f;
        }
    }


    /// <summary>
    /// Parenting to the touched object makes this one ride along with moving platforms. Exit clears
    /// the parent and sets flhwa back to 1.
    /// </summary>
    void OnCollisionEnter2D(Collision2D other)
    {

        if (other.gameObject.tag == "jnb" || other.gameObject.tag == "tla3ard" || other.gameObject.tag == "ardi" || other.gameObject.tag == "fo9ard")
        {

            transform.parent = other.transform;
            flhwa = 0;
           
        }

        
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("lflo"))
        {
            flo.Play();
        }
        if (other.gameObject.CompareTag("hbass"))
        {

            hmadi = 0;
            hmadii = 0;
            transform.position += Vector3.left * 0 * Time.deltaTime;
            transform.position += Vector3.right * 0 * Time.deltaTime;
            transform.position += Vector3.up * 0 * Time.deltaTime;
        }
        
    }


    /// <summary>
    /// Fires at most once per second, since i3ada holds the next allowed Time.time.
    /// </summary>
    public void tlatas()
    {
        if (Time.time > i3ada)
        {
            drii.SetInteger(mafhmt, 4);
            dr.SetInteger(tabadol, 4);
            tla9 = 1;
            if (two < 0.1f)
                two = 0.1f;
            i3ada = 1 + Time.time;
        }

    }



    void OnCollisionExit2D(Collision2D other)
    {

        if (other.gameObject.tag == "jnb" || other.gameObject.tag == "tla3ard" || other.gameObject.tag == "ardi" || other.gameObject.tag == "fo9ard")
        {

            transform.parent = null;
            flhwa = 1;
           




        }
    }


}
