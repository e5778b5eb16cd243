using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the two coin Text fields. Start and Update are empty.
/// </summary>
public class LevelFailed : MonoBehaviour
{
	public Text LevelCoin;
	public Text TotalCoin;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
