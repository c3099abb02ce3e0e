/*
 * Event arguments that carry a single CustomNativeTemplateAd in the settable nativeAd property.
 */
using System;

namespace GoogleMobileAds.Api
{
    using UnityEngine;
    
    public class CustomNativeEventArgs : EventArgs
    {
        public CustomNativeEventArgs()
        {

        }
        public CustomNativeTemplateAd nativeAd { get; set; }
    }


}
