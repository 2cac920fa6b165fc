/*
 * Event arguments that carry one read-only flag, set at construction, which handlers read through
 * CloseBanner.
 */
using System;

namespace LORRELIX.SolviTroSDK.Helpers
{
    public class CustomEventArg : EventArgs
    {
        private readonly bool _closeBanner;

        public CustomEventArg(bool closeBanner)
        {

            _closeBanner = closeBanner;
        }
        public bool CloseBanner
        {
            get { return _closeBanner; }
        }
    }
}
