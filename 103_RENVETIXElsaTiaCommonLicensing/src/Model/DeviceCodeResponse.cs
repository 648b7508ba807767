using System;
using Newtonsoft.Json;


namespace RENVETIX.ElsaTia.Common.Licensing.Model
{
    /// <summary>
    /// Server reply to a device authorization request: the codes and the page where the user
    /// confirms the device, with the lifetime and the polling interval in seconds.
    /// </summary>
    [Serializable]
    public class DeviceCodeResponse
    {
        [JsonProperty("device_code")]
        public String DeviceCode { get; set; }

        [JsonProperty("user_code")]
        public String UserCode { get; set; }

        [JsonProperty("verification_uri")]
        public String VerificationUri { get; set; }

        [JsonProperty("verification_uri_complete")]
        public String VerificationUriComplete { get; set; }

        [JsonProperty("expires_in")]
        public Int32 ExpiresIn { get; set; }

        [JsonProperty("interval")]
        public Int32 Interval { get; set; }
    }
}
