using UnityEngine;

public class tab3Blati : MonoBehaviour
{
    public Transform tar;
    public float smoo;
    Vector3 off;
    float low;
    // Use this for initialization
    void Start()
    {
        // off keeps the starting distance from tar, so the follower stays that far from it.
        off = transform.position - tar.position;
        low = transform.position.y;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 blasa = tar.position + off;
        transform.position = Vector3.Lerp(transform.position, blasa, smoo * Time.deltaTime);
        // The follower never drops below its starting height.
        if (transform.position.y < low)
        {
            transform.position = new Vector3(transform.position.x, low, transform.position.z);
        }
		
	}
}
