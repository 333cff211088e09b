using UnityEngine;

/// <summary>
/// Opens a web address (the store page of this or another app) in the browser.
/// </summary>
public class NativeShareScript : MonoBehaviour
{
	public void OpenBrowser(string url)
	{
		Application.OpenURL(url);
	}
}
