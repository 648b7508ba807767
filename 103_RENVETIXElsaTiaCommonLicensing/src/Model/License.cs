using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace RENVETIX.ElsaTia.Common.Licensing.Model
{
    /// <summary>
    /// JSON model of a licence as delivered by the server.
    /// </summary>
    public class License
    {
        public String Id {get; set;}
        public String DisplayId { get; set; }
        public String DisplayName { get; set; }

        /// <summary>
        ///     license type
        /// </summary>
        [JsonConverter(typeof(LicenseTypeConverter))]
        public LicenseType LicenseType { get; set; }

        /// <summary>
        ///     license expiration date
        /// </summary>
        [JsonProperty("desktop_expiration_date")]
        public DateTime ExpirationDate { get; set; }

        /// <summary>
        ///     license class, used to distinguish between trial and non-trial licenses
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public LicenseClass LicenseClass { get; set; }

        /// <summary>
        ///     number of remaining trial days.
        /// </summary>
        public Int32 RemainingTrialDays { get; set; }

        /// <summary>
        ///     number of seats of the licence.
        /// </summary>
        public Int32 Seats { get; set; }

        /// <summary>
        ///     whether several users share the licence.
        /// </summary>
        public Boolean MultiUser { get; set; }
    }
}
