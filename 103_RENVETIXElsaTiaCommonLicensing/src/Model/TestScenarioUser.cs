/*
 * A serializable test account used in test scenarios. It holds login details and display data,
 * links to its scenario both by name and as an object, and carries the URLs for logging in and
 * resetting the account. Three JSON keys are fixed in camelCase.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using NLog;

namespace RENVETIX.ElsaTia.Common.Licensing.Model
{
    [Serializable]
    public class TestScenarioUser
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public String Name { get; set; }
        public String Email { get; set; }

        /// <summary>
        /// Json.NET does not rename names set by JsonProperty, so these keys stay camelCase even
        /// under the snake_case resolver in CryptoHelpers.DeserializeObject.
        /// </summary>
        [JsonProperty("scenarioName")] public String ScenarioName { get; set; }

        public TestScenario Scenario { get; set; }

        public String Description { get; set; }
        public String Prefix { get; set; }

        [JsonProperty("loginUrl")] public String LoginUrl { get; set; }

        [JsonProperty("resetUrl")] public String ResetUrl { get; set; }

        public String Password { get; set; }

        public static IList<TestScenarioUser> FetchTestScenarioUsers(Settings settings, String listingPrefix)
        {
            var resultScenarioUsers = new List<TestScenarioUser>();

            return resultScenarioUsers;
        }
    }
}
