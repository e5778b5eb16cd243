using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds UI references only. Start and Update are empty.
/// </summary>
public class LevelStart : MonoBehaviour 
{
	public Text[]taskTextField;
	public Text[]stateTextField;
	public Image[]star;
	public Text stageLevel;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
