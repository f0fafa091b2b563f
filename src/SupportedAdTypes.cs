/*
 * Enumerates the three ad formats: Banner, Interstitial and Rewarded.
 */
using UnityEngine;


public enum SupportedAdTypes

{

    Banner,

    Interstitial,

    Rewarded,

}
