using System;

namespace SolviTro.Models
{
    /// <summary>
    /// Model Class to Handle Api response for cmp api request call.
    /// </summary>
    public class CmpApiResponseModel
    {
        /// <summary>
        /// Banner Api Response as a String.
        /// </summary>
        public string BannerApiResponse { get; set; }

        /// <summary>
        /// Preference Api Response as a String.
        /// </summary>
        public string PCApiResponse { get; set; }

        /// <summary>
        /// Vendor Api Response as a String.
        /// </summary>
        public string VendorApiResponse { get; set; }

        /// <summary>
        /// Error Message.
        /// </summary>
        public string Error { get; set; }
    }
}
