using UnityEngine;

public class FollowArrow : MonoBehaviour
{
	public bool follow = false;
	public GameObject targetArrow;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Nothing moves until targetArrow is assigned.
		if(targetArrow != null)
		{
			transform.LookAt(targetArrow.transform);
			// The Lerp factor deltaTime*15 closes about a quarter of the gap per frame at 60 fps
			// (15/60 = 0.25).
			transform.position = Vector3.Lerp(transform.position,targetArrow.transform.position,Time.deltaTime*15);
		}
	}
}
