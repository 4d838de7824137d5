/*
 * Reveals a splash logo by filling it and raising its alpha together, then fades it out and loads
 * the scene named by loadlevel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SplashScreen : MonoBehaviour
{	
	public Image splashLogo;
	public string loadlevel;
	bool fadeOut;
	// Use this for initialization
	void Start ()
	{
		splashLogo.fillAmount = 0f;
		// Starting at 0.01 rather than 0 lets the fill branch in Update pass its alpha check.
		splashLogo.canvasRenderer.SetAlpha (0.01f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Fill and alpha each step up 0.01 per frame, so about 100 frames fill the image before
		// fadeOut is set.
		if (splashLogo.fillAmount < 1f && splashLogo.canvasRenderer.GetAlpha () >= 0.01f && !fadeOut) {
			splashLogo.fillAmount += 0.01f;
			splashLogo.canvasRenderer.SetAlpha (splashLogo.canvasRenderer.GetAlpha () +0.01f);
		} else {
			fadeOut = true;
		}

		if (fadeOut && splashLogo.canvasRenderer.GetAlpha() <= 1.1 && splashLogo.canvasRenderer.GetAlpha() >= 0.01) {
			splashLogo.canvasRenderer.SetAlpha (splashLogo.canvasRenderer.GetAlpha () -0.01f);
		}

		// Loads only after the fill is complete and the fade has taken alpha below 0.01.
		if (splashLogo.canvasRenderer.GetAlpha() < 0.01 && splashLogo.fillAmount >= 1f) {
			fadeOut = false;
			loadingLevel ();
		}

	}
	void loadingLevel ()
	{
		SceneManager.LoadScene (loadlevel);
	}
	void fadeIn ()
	{
		// Fades alpha toward 1.1 over 1.5 seconds of scaled game time.
		splashLogo.CrossFadeAlpha (1.1f, 1.5f, false);
	}
	
}
