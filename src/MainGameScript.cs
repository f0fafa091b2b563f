using UnityEngine;
public class MainGameScript : MonoBehaviour
{
    [SerializeField]
    private GameObject GDPRPopup;

    void Start()
    {
    	// Without recorded consent, the popup is shown and ads are not initialized here.
    	if(Advertisements.Instance.UserConsentWasSet() == false)
		{
        	GDPRPopup.SetActive(true);
    	}
    	else
    	{
    		// Consent already recorded: start ads and keep the popup hidden.
    		Advertisements.Instance.Initialize();
    		GDPRPopup.SetActive(false);
    	}
    }
    void Update()
    {
 
    }
}
