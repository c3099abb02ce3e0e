/*
 * Event arguments pairing a Type string with a double Amount, both left unset.
 */
using System;

namespace GoogleMobileAds.Api
{
    using UnityEngine;

    public class Reward : EventArgs
    {
        public Reward() {}

        public string Type { get; set; }

        public double Amount { get; set; }
    }
}
