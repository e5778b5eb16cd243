using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the running-game Text fields. Start and Update are empty.
/// </summary>
public class ScreenPanel : MonoBehaviour
{
	public Text[] RuningGameState;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
