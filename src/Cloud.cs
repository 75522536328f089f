using UnityEngine;

public class Cloud : MonoBehaviour
{

    public float speed = 1.0f;
    private Transform myTransform;
    private float yPos;


    // Use this for initialization
    void Start()
    {
        myTransform = transform;
    }

    // Update is called once per frame
    void Update()
    {
        // Past x -23 the cloud wraps to x 26 at a random height, skipping movement for that frame.
        if (myTransform.position.x <= -23)
        {
            //random cloud height
            yPos = Random.Range(1.0f, 3.0f);

            //spawn cloud
            myTransform.position = new Vector3(26, yPos, 0);

            //cloud speed should be random
            speed = Random.Range(-1.0f, -5.0f);
        }
        else
        {
            //Cloud Movement
            myTransform.Translate(new Vector2(speed, 0) * Time.deltaTime);
        }

    }
}
