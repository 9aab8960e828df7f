using UnityEngine;

public class flos : MonoBehaviour
{
    /// <summary>
    /// The counter is static, so every instance shares one value. Each pickup adds one and saves it
    /// to "hhhh4".
    /// </summary>
    static int a = 0;
    // Use this for initialization
    void Start()
    {
        a = PlayerPrefs.GetInt("hhhh4", 0);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("driZwin"))
        {
            a++;
            Destroy(gameObject);
            PlayerPrefs.SetInt("hhhh4", a);
        }
    }


}
