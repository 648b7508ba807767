using System;
using Newtonsoft.Json;


namespace RENVETIX.ElsaTia.Common.Licensing.Model
{
    /// <summary>
    /// Error reply of the authentication server (for instance "authorization_pending"), or a local
    /// reason that a device authentication request ended with.
    /// </summary>
    [Serializable]
    public class ErrorResponse
    {
        /// <summary>
        ///     The device reached no server.
        /// </summary>
        public static readonly ErrorResponse Offline = new ErrorResponse { Error = "offline" };

        /// <summary>
        ///     The request was given up (disposed) before it ended.
        /// </summary>
        public static readonly ErrorResponse Abandoned = new ErrorResponse { Error = "abandoned" };

        [JsonProperty("error")]
        public String Error { get; set; }
    }
}
