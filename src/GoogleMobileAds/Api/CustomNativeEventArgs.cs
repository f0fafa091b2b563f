/*
 * Declares an empty EventArgs subclass in GoogleMobileAds.Api.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class CustomNativeEventArgs : EventArgs
    {
    }
}
