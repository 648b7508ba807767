/*
 * Combines normalization and validation of a project bundle. The input is first normalized by
 * ProjectBundleModelNormalizer into a memory stream, and ProjectBundleModelValidation checks that
 * normalized text rather than the original. The result carries the validation outcome, plus the
 * normalized text unless validation ran and failed.
 */
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace RENVETIX.ElsaTia.BusinessFramework.ImportExport
{
    public static class ProjectBundleValidatorAndNormalizer
    {
        public struct ProjectBundleValidationAndNormalizationResult
        {
            public bool WasValidated;
            public bool PassedValidation;
            public string ValidationError;
            public string NormalizedModelDescription;
        }


        /// <summary>
        /// Normalize and validate the project bundle model submitted as a string
        /// </summary>
        /// <returns>The validation outcome and, unless validation failed, the normalized model description</returns>
        public static ProjectBundleValidationAndNormalizationResult ValidateAndNormalize(string xml) => ValidateAndNormalize(GenerateStreamFromString(xml));


        /// <summary>
        /// Normalize and validate the project bundle model submitted as a stream
        /// </summary>
        /// <returns>The validation outcome and, unless validation failed, the normalized model description</returns>
        public static ProjectBundleValidationAndNormalizationResult ValidateAndNormalize(Stream xmlStream)
        {
            var memoryStreamForNormalization = new MemoryStream();

            xmlStream.Position = 0;
            // If the input cannot be parsed, the normalizer writes nothing, so validation reads an
            // empty stream and fails on the absent root element, giving WasValidated true,
            // PassedValidation false and an empty description.
            ProjectBundleModelNormalizer.NormalizeXml(xmlStream, memoryStreamForNormalization);
            memoryStreamForNormalization.Position = 0;

            // The reader is not disposed, since disposing it would close the memory stream that
            // validation still reads.
            var normalizedModelDescription = new StreamReader(memoryStreamForNormalization).ReadToEnd();
            memoryStreamForNormalization.Position = 0;

            var validationResult = ProjectBundleModelValidation.ValidateProjectBundleModel(memoryStreamForNormalization);

            // Only a validation that ran and failed drops the text; an unsupported version, with
            // WasValidated false, still returns the normalized description.
            if (validationResult.WasValidated && !validationResult.IsValid)
            {
                return ResultFromValidationResult(validationResult);
            }
            else
            {
                var result = ResultFromValidationResult(validationResult);
                result.NormalizedModelDescription = normalizedModelDescription;
                return result;
            }
        }

        private static ProjectBundleValidationAndNormalizationResult ResultFromValidationResult(ProjectBundleModelValidation.ProjectBundleValidationResult validationResult)
        {
            return new ProjectBundleValidationAndNormalizationResult()
            {
                 WasValidated = validationResult.WasValidated,
                 PassedValidation = validationResult.IsValid,
                 ValidationError = validationResult.ValidationErrorMessage,
                 NormalizedModelDescription = string.Empty,
            };
        }

        /// <summary>
        /// Writes the string as UTF-8 and rewinds; the writer stays undisposed so the returned
        /// stream remains open.
        /// </summary>
        private static Stream GenerateStreamFromString(string inputString)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(inputString);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }
    }
}
