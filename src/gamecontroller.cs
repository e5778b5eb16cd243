using UnityEngine;

public class gamecontroller : MonoBehaviour
{
	public GameObject arrow;
	public FollowArrow mainCamera;
	public Sound sound;
	public float arrowSpeed = 40.0f;

	// Called by UIHandler once the fire trigger has run down
	public void FireArrow ()
	{
		transform.GetComponent<UIHandler>().fire = true;
		sound.bowSource.Play();
		mainCamera.targetArrow = arrow;
	}

	// Update is called once per frame
	void Update ()
	{
		// The arrow flies along forward at arrowSpeed units a second, so 40 / 32 = 1.25 units in a
		// 1/32 s frame.
		if(transform.GetComponent<UIHandler>().fire)
		{
			arrow.transform.position += arrow.transform.forward * arrowSpeed * Time.deltaTime;
		}
	}
}
