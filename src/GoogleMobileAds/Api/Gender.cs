/*
 * Lists three gender values in the Google Mobile Ads API namespace.
 */
using UnityEngine;

using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
