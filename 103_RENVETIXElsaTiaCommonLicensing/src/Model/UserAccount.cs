/*
 * A serializable user account with its names, email, picture and organization details.
 */
using System;
using Newtonsoft.Json;

namespace RENVETIX.ElsaTia.Common.Licensing.Model
{
    [Serializable]
    public class UserAccount
    {
        public String Id {get; set;}
        public String DisplayId { get; set; }
        public String FirstName {get; set;}

        /// <summary>
        /// The last name is read from the JSON key "name".
        /// </summary>
        [JsonProperty("name")]
        public String LastName {get; set;}

        /// <summary>
        /// Computed on each read. A null part becomes empty, which leaves a leading or trailing
        /// space.
        /// </summary>
        public String DisplayName => FirstName + " " + LastName;
        public String Email {get; set;}
        public String Picture { get; set; }
        public String OrganizationName {get; set;}
        public Boolean IsOrganization {get; set;}
    }
}
