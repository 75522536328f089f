/*
 * Moves the elephant sideways while Box.isMove is set and flags a jump when a touch ray hits
 * "jumpBtn" with Box.totalJumps above zero. The jump only fires while touching a collider named
 * "top". Hitting "Spacer" swaps the body for a flung death prefab and shows the pop-up.
 */
using UnityEngine;

public class Elephant : MonoBehaviour
{

    private Ray ray;
    private RaycastHit rayCastHit;
    private Transform myTransform;
    public float velocity;
    public GameObject deathPrefab;
    public GameObject popUp;
    private bool jumpHasFired = false;

    public float force = 5.0f;

    // Use this for initialization
    void Start()
    {
        myTransform = transform;
    }

    // Update is called once per frame
    void Update()
    {
        if (Box.isMove)
        {
            myTransform.Translate(new Vector3(velocity, 0, 0) * Time.deltaTime);
        }

        //detect touch
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);

                if (Physics.Raycast(ray, out rayCastHit))
                {
                    if (rayCastHit.transform.name == "jumpBtn" && Box.totalJumps > 0)
                    {
                        // Only flagged here; OnCollisionStay applies the force, so the jump
                        // happens only while resting on "top".
                        jumpHasFired = true;
                    }
                }
            }

        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.transform.name == "Spacer")
        {
            //show elephant death screen
            SpawnDeathPrefab();
            popUp.SetActive(true);
        }
    }

    void OnCollisionStay(Collision collision)
    {
        if (collision.collider.name == "top")
        {
            //jump
            if (jumpHasFired)
            {
                // With force 5 this adds a velocity of 5 on both x and y at once, regardless of
                // mass.
                myTransform.rigidbody.AddForce(new Vector3(1, 1, 0) * force, ForceMode.VelocityChange);
                jumpHasFired = false;
            }
        }

    }

    void OnCollisionExit(Collision collision)
    {
        if (collision.collider.name == "top")
        {
            jumpHasFired = false;
        }
        // Leaving any collider clears a pending jump, so an earlier tap does not carry over to a
        // later landing.
        jumpHasFired = false;
    }

    void SpawnDeathPrefab()
    {
        if (deathPrefab != null)
        {
            GameObject head = (GameObject)Instantiate (deathPrefab, myTransform.position, Quaternion.identity);
            head.rigidbody.AddForce(Vector3.up * 100);
            Destroy(head, 5f);

            //disable body
            myTransform.gameObject.SetActive(false);
            // Clearing the prefab makes later Spacer hits skip the spawn, so at most one head is
            // created.
            deathPrefab = null;
        }
    }
}
