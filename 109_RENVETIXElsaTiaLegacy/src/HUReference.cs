/*
 * Parses a '!'-separated HU reference term into its GUID, path and creation time, the last stored
 * as a count of seconds after a fixed reference date.
 */
using System;


namespace RENVETIX.ElsaTia.Legacy
{

    /// <summary>
    /// Represents a complete HU reference stored in the database as a reference
    /// </summary>
    public class HUReference
    {
        public string HuPath { get; internal set; }
        public string HuGUID { get; internal set; }
        public DateTime CreationTime { get; internal set; }


        public HUReference(string huReferenceTerm)
        {
            string[] components = huReferenceTerm.Split('!');
            // Only a term with exactly three parts is used, in the order GUID, path, seconds. Any
            // other count leaves HuGUID and HuPath null and CreationTime at default(DateTime).
            if (components.Length == 3)
            {
                HuGUID = components[0];
                HuPath = components[1];
                CreationTime = CreateDateTime(components[2]);
            }
        }

        /// <summary>
        /// Adds the parsed seconds to the reference date, so "3600" yields one hour after it.
        /// Non-numeric text counts as zero and gives the reference date itself.
        /// </summary>
        private DateTime CreateDateTime(string secondsTerm)
        {
            long numberOfSeconds;
            DateTime referenceDate = new DateTime(1901, 1, 1, 0, 0, 0);

            try
            {
                numberOfSeconds = Int64.Parse(secondsTerm);
            }
            catch (FormatException)
            {
                numberOfSeconds = 0;
            }

            return referenceDate.AddSeconds(numberOfSeconds);
        }
    }
}
