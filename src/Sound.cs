/*
 * At start, adds two audio sources to its own object, one holding the bow clip and one holding the
 * hit clip. Both use custom rolloff and are left stopped.
 */
using UnityEngine;

public class Sound : MonoBehaviour {

	public AudioClip bow;
	public AudioClip hit;
	[HideInInspector]
	public AudioSource bowSource;
	[HideInInspector]
	public AudioSource hitSource;
	// Use this for initialization
	void Start ()
	{
		bowSource = gameObject.AddComponent<AudioSource>();
		hitSource = gameObject.AddComponent<AudioSource>();

		bowSource.clip = bow;
		hitSource.clip = hit;
		bowSource.rolloffMode = AudioRolloffMode.Custom;
		hitSource.rolloffMode = AudioRolloffMode.Custom;

		bowSource.Stop();
		hitSource.Stop();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
