/*
 * Consent popup: each answer button records the player's ad consent, initializes advertisements
 * and hides the popup, and another button opens the privacy policy.
 */
using UnityEngine;
using UnityEngine.UI;


public class GDPRPopup : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void yesbutton()
    {
        Advertisements.Instance.SetUserConsent(true);
        Advertisements.Instance.Initialize();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Declining still initializes advertisements, just with consent set to false.
    /// </summary>
    public void nobutton()
    {
        Advertisements.Instance.SetUserConsent(false);
        Advertisements.Instance.Initialize();
        gameObject.SetActive(false);
    }

    public void privatepolicy()
    {
        Application.OpenURL("https://privacy.example/policy/home");
    }
}
