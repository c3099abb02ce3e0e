/*
 * Event arguments holding one settable Message string, which the constructor leaves unset.
 */
using System;

namespace GoogleMobileAds.Api
{
    using UnityEngine;

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public AdFailedToLoadEventArgs()
        {
        }

        public string Message { get; set; }
    }
}
