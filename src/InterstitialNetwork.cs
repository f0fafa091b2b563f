/*
 * Declares the interstitial network choices, whose single member is NULL.
 */
using UnityEngine;


 

public enum InterstitialNetwork

{

    NULL

}
