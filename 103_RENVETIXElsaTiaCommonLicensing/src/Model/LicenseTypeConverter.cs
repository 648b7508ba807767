/*
 * Reads licence types from JSON strings, accepting short codes and full words in any case.
 * Anything unrecognised becomes Commercial with a fatal log entry instead of an error. When
 * writing, it outputs the enum member's name.
 */
using System;
using Newtonsoft.Json;
using NLog;

namespace RENVETIX.ElsaTia.Common.Licensing.Model
{
    public class LicenseTypeConverter : JsonConverter
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public override void WriteJson(JsonWriter writer, Object value, JsonSerializer serializer)
        {
            var licenseType = (LicenseType) value;

            writer.WriteValue(licenseType.ToString());
        }

        public override object ReadJson(JsonReader reader, Type objectType, Object existingValue, JsonSerializer serializer)
        {
            // A token that is not a string makes this cast throw.
            return ToLicenseType((String) reader.Value);
        }

        internal static LicenseType ToLicenseType(String enumString)
        {
            // Matching ignores case, because the value is lower-cased first. A null value reaches
            // the default branch.
            switch (enumString?.ToLower())
            {
                case "com":
                case "commerical":
                case "commercial":
                    return LicenseType.Commercial;

                case "edu":
                    return LicenseType.Educational;

                case "stu":
                    return LicenseType.Student;

                case "gov":
                    return LicenseType.Government;

                case "campus":
                    return LicenseType.Campus;

                case "trial":
                    return LicenseType.Trial;

                case "training":
                    return LicenseType.Training;

                case "beta":
                    return LicenseType.Beta;

                default:
                    // An unknown value does not stop deserialization. It is logged and mapped to
                    // Commercial.
                    Log.Fatal("Unexpected licenseType '" + enumString + "', fallback to Commercial.");
                    return LicenseType.Commercial;
            }
        }

        public override Boolean CanConvert(Type objectType)
        {
            return objectType == typeof(String);
        }
    }
}
