using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RENVETIX.ElsaTia.Common.Licensing.Internal;


namespace RENVETIX.ElsaTia.Common.Licensing.Model
{
    /// <summary>
    /// Server reply listing several licence pools together with a message.
    /// </summary>
    [Serializable]
    public class MultipleChoiceResponse
    {
        [JsonProperty("message")]
        public String Message { get; set; }

        [JsonProperty("options")]
        public IList<LicensePool> LicensePools { get; set; }

        /// <summary>
        ///     Tries to deserialize the given JSON string content as an <see cref="MultipleChoiceResponse" />
        /// </summary>
        /// <param name="json">The Json string encoding an <see cref="MultipleChoiceResponse" />.</param>
        /// <returns>The deserialized response, or null if the content is empty or invalid.</returns>
        public static MultipleChoiceResponse TryDeserialize(String json)
        {
            if (String.IsNullOrEmpty(json))
                return null;

            try
            {
                return json.DeserializeObject<MultipleChoiceResponse>();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
