using UnityEngine;
using UnityEngine.Events;
using MobileAds;

/// <summary>
/// The one entry to ads for every scene: keeps the player's GDPR answer in PlayerPrefs and starts
/// the ad network with it.
/// </summary>
public class Advertisements
{
    private const string userConsentKey = "UserConsent";
    private static Advertisements instance;
    private ICustomAds network;

    public static Advertisements Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Advertisements();
            }
            return instance;
        }
    }

    public void SetUserConsent(bool accept)
    {
        PlayerPrefs.SetInt(userConsentKey, (int)(accept ? GDPRConsent.Accept : GDPRConsent.Deny));
    }

    public bool UserConsentWasSet()
    {
        return PlayerPrefs.GetInt(userConsentKey, (int)GDPRConsent.Unset) != (int)GDPRConsent.Unset;
    }

    public void Initialize()
    {
        network = new AdNetwork();
        network.InitializeAds((GDPRConsent)PlayerPrefs.GetInt(userConsentKey, (int)GDPRConsent.Unset));
    }

    public void ShowInterstitial(UnityAction closed)
    {
        if (network != null && network.IsInterstitialAvailable())
        {
            network.ShowInterstitial(closed);
        }
    }
}
