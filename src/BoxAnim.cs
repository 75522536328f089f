using UnityEngine;

public class BoxAnim : MonoBehaviour {

	private Transform myTransform;



	// Use this for initialization
	void Start ()
    {
        myTransform = transform;

	}
	
	// Update is called once per frame
	void Update ()
    {
        //Box anim
        if (myTransform.position.x > -1.678f)
        {
            // Moves left 2.5 units per second and stops once x reaches -1.678.
            myTransform.Translate(Vector3.right * Time.deltaTime * -2.5f);
        }

	}
}
