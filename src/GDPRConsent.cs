using UnityEngine;

/// <summary>
/// GDPR consent status. You must ask for user consent in the EU and pass it to the ad network that requests it.
/// Read Google's guidance for ConsentStatus: https://developers.google.com/admob/unity/eu-consent
/// </summary>

public enum GDPRConsent
{ 
    /// <summary>
    /// Consent has not been set yet
    /// </summary>
    Unset,
    /// <summary>
    /// User consents to personalized ads
    /// </summary>
    Accept,
    /// <summary>
    /// User does not consent; show non-personalized ads
    /// </summary>
    Deny
}
