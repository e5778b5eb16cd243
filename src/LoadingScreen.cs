/*
 * Keeps this object alive across scene loads and draws a full-screen texture while
 * Application.isLoadingLevel reports that a load is in progress.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour 
{
	public Texture loadingTexture;
	
	private bool loading = true;
	void Awake ()
	{
		DontDestroyOnLoad(gameObject);
	}
	void Update()
	{
		if (Application.isLoadingLevel )
		{
			loading = true;
		}
		else
		{
			loading = false;
		}
	}
	
	void OnGUI()
	{
		if (loading )
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingTexture,ScaleMode.StretchToFill);
		}
	}
	
	
}
