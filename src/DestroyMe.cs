/*
 * Removes its own game object from the scene when destroyMe is called.
 */
using UnityEngine;

public class DestroyMe : MonoBehaviour {
	
	public void destroyMe ()
	{
		Destroy(gameObject);
	}

}
