/*
 * Four serializable payloads of plain public fields handed to callbacks: Newtonsoft JSON results
 * such as server data, the UI group array, the vendor list or a server response, next to a
 * hasException flag and the Exception itself. Nothing ties the flag to the exception, so whoever
 * fills a payload must set both.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;

namespace SolviTro
{
    [Serializable]
    public class initTELDANIXDataCallbackPayload
    {
        public JObject serverData;
        public JArray groupsDataForUIBinding;
        public JObject vendorList;
        public bool shouldShowBanner;
        public bool hasException;

        public Exception exception;
    }

    [Serializable]
    public class VendorListCallbackPayload
    {
        public JObject vendorList;
        public bool hasIAB2Purposes;
        public bool hasIAB2V2Purposes;
        public bool hasException;

        public Exception exception;
    }

    [Serializable]
    public class UploadToCMPCallbackPayload
    {
        public JObject serverResponse;
        public bool hasException;

        public Exception exception;
    }

    [Serializable]
    public class SaveResponsePayload
    {
        public bool hasException;

        public Exception exception;
    }
}
