/*
 * On 2D collision with a driZwin-tagged object, raises the hhhh6 pref to ra9mMO if higher, then
 * plays a sound, zeroes a slider and shows an object.
 */
using UnityEngine;
using UnityEngine.UI;

public class hadfWosal : MonoBehaviour
{
    int ra9m;
    public int ra9mMO;
    public AudioSource rbah;
    public Slider ich;
    public GameObject imm;

    void Start()
    {
        // A missing key reads as 0, so the first run stores 1.
        if (PlayerPrefs.GetInt("hhhh6", 0) == 0)
        {
            PlayerPrefs.SetInt("hhhh6", 1);
            ra9m = 1;
        }
        else
        {
            ra9m = PlayerPrefs.GetInt("hhhh6", 0);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "driZwin")
        {
            Debug.Log("hhhh");
            ra9m = ra9mMO;
            // Only a strictly higher ra9mMO counts: stored 3 with ra9mMO 3 leaves both keys
            // unchanged.
            if (PlayerPrefs.GetInt("hhhh6", 0) < ra9m)
            {
                PlayerPrefs.SetInt("hhhh6", ra9m);
                PlayerPrefs.SetInt("hhhh5", PlayerPrefs.GetInt("hhhh5", 0) + 1);
            }
            rbah.Play();
            ich.value = 0f;
            imm.SetActive(true);
        }
    }
}
