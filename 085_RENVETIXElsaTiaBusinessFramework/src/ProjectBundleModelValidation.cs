/*
 * Checks a project bundle XML document against the XSD schema chosen by the version attribute of
 * its storedHU element, with the schemas read from this assembly's embedded resources.
 * ValidateProjectBundleModel first reads storedHU with a forward-only reader to get version,
 * creator and creatorVersion, and rejects the document if any of them is missing. It then looks
 * the version up in SchemaFileNameForVersion; a version not found there comes back with
 * WasValidated false. A known version leads to the document being read again from the start as
 * text, adjusted by SpecialCasesHandling and validated by ValidateXmlAgainstSchemaVersion, whose
 * outcome is packed into ProjectBundleValidationResult. The input stream is rewound twice, so it
 * must be seekable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace RENVETIX.ElsaTia.BusinessFramework.ImportExport
{
    public static class ProjectBundleModelValidation
    {
        /// <summary>
        /// CreatorMac is matched exactly against the creator attribute in SpecialCasesHandling.
        /// </summary>
        private const string CreatorMac = "ATLAS.ti for Mac OS X";
        private const string CreatorWindows = "ATLAS.ti for Windows";
        private const string CreatorCloud = "ATLAS.ti Web";

        /// <summary>
        /// Version strings exactly as they appear in storedHU's version attribute; each one is a
        /// key of SchemaFileNameForVersion.
        /// </summary>
        private const string Version2_2 = "2.2";
        private const string Version2_3 = "2.3";
        private const string Version22_0 = "22.0";
        private const string Version22_2_100 = "22.2.100";
        private const string Version22_2_101 = "22.2.101";
        private const string Version23_0_100 = "23.0.100";
        private const string Version23_2_100 = "23.2.100";
        private const string Version24_1_100 = "24.1.100";
        private const string Version24_2_100 = "24.2.100";
        private const string Version26_0_100 = "26.0.100";
        private const string Version26_0_101 = "26.0.101";
        private const string Version26_0_102 = "26.0.102";
        private const string Version26_2_100 = "26.2.100";
        
        /// <summary>
        /// WasValidated is false only when the version has no schema; every other outcome,
        /// including a missing attribute, reports true. ValidationErrorMessage is empty after a
        /// pass.
        /// </summary>
        public struct ProjectBundleValidationResult
        {
            public bool WasValidated;
            public bool IsValid;
            public string ValidationErrorMessage;
        }


        /// <summary>
        /// The string is written as UTF-8 into a new MemoryStream, which the stream overload then
        /// rewinds and reads.
        /// </summary>
        public static ProjectBundleValidationResult ValidateProjectBundleModel(string xml) => ValidateProjectBundleModel(GenerateStreamFromString(xml));
        

        public static ProjectBundleValidationResult ValidateProjectBundleModel(Stream xmlStream)
        {
            xmlStream.Position = 0;
            var settings = new XmlReaderSettings();

            var subject = XmlReader.Create(xmlStream, settings);

            string version;
            string creator;

            string creatorVersion = string.Empty;

            try
            {            
            
            // ReadToFollowing matches the qualified name, so storedHU is found only without a
            // prefix; when it is not found, the message still speaks of the version attribute.
            if (subject.ReadToFollowing("storedHU"))
            {
                // The attributes are checked in the order version, creator, creatorVersion, and
                // the first absent one ends the call; an attribute with an empty value counts as
                // present.
                var ver = subject.GetAttribute("version");
                if (ver != null)
                {
                    version = ver;
                }
                else
                {
                    return new ProjectBundleValidationResult { WasValidated = true, IsValid = false, ValidationErrorMessage = "No version attribute in element storedHU." };
                }
                var cre = subject.GetAttribute("creator");
                if (cre != null)
                {
                    creator = cre;
                }
                else
                {
                    return new ProjectBundleValidationResult { WasValidated = true, IsValid = false, ValidationErrorMessage = "No creator attribute in element storedHU." };
                }
                var creVer = subject.GetAttribute("creatorVersion");
                if (creVer != null)
                {
                    creatorVersion = creVer;
                }
                else
                {
                    return new ProjectBundleValidationResult { WasValidated = true, IsValid = false, ValidationErrorMessage = "No creatorVersion attribute in element storedHU." };
                }
            }
            else
            {
                return new ProjectBundleValidationResult { WasValidated = true, IsValid = false, ValidationErrorMessage = "No version attribute in element storedHU." };
            }
            }
            catch (Exception exception)
            {
                // XML that is not well-formed before or inside storedHU throws from the reader and
                // ends here, with the exception text appended to the same message.
                return new ProjectBundleValidationResult { WasValidated = true, IsValid = false, ValidationErrorMessage = $"No version attribute in element storedHU. {exception}" };
            }

            if (!VersionSupportsValidation(version))
            {
                return new ProjectBundleValidationResult { WasValidated = false, IsValid = false, ValidationErrorMessage = "Unsupported schema version " + version };
            }
            // The first reader has already consumed part of the stream, so it is rewound before
            // the full text is read for the rewrite and validation.
            xmlStream.Position = 0;
            var isValid = ValidateXmlAgainstSchemaVersion(
                                                          SpecialCasesHandling(new StreamReader(xmlStream).ReadToEnd(), version, creator, creatorVersion),
                                                          version,
                                                          out var validationErrorMessage,
                                                          creator, creatorVersion
                                                         );

            // A pass leaves the message null, which becomes an empty string here.
            var errorMessage = validationErrorMessage ?? string.Empty;

            return new ProjectBundleValidationResult { WasValidated = true, IsValid = isValid, ValidationErrorMessage = errorMessage };
        }


        /// <summary>
        /// Text-level rewrites made before validation; they work on the raw string rather than a
        /// parsed tree, and change only the text that gets validated.
        /// </summary>
        private static string SpecialCasesHandling(string xml, string schemaVersion, string creator, string creatorVersion)
        {
            // Older schema versions may lack the namespace references
            if (schemaVersion == Version2_2 || schemaVersion == Version2_3 || schemaVersion == Version22_0)
            {
                // For versions 2.2, 2.3 and 22.0, a namespace declaration bound to the aml prefix
                // becomes the default namespace declaration.
                if (xml.Contains("xmlns:aml=\"http://schemas.example/hu/desktop/ns2015\""))
                {
                    xml = xml.Replace("xmlns:aml=\"http://schemas.example/hu/desktop/ns2015\"", "xmlns=\"http://schemas.example/hu/desktop/ns2015\"");
                }

                if (!xml.Contains("xmlns=\"http://schemas.example/hu/desktop/ns2015\""))
                {
                    // The text is inserted after every occurrence of "<storedHU " with its
                    // trailing space. This Replace runs before the xsi one, so the xsi declaration
                    // ends up first: <storedHU version="2.2"> becomes <storedHU xmlns:xsi=...
                    // xmlns=... version="2.2">.
                    xml = xml.Replace("<storedHU ", "<storedHU xmlns=\"http://schemas.example/hu/desktop/ns2015\" ");    
                }
                
                if (!xml.Contains("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\""))
                {
                    xml = xml.Replace("<storedHU ", "<storedHU xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" ");
                }
            }

            // A creatorVersion that is empty or not numeric, such as "9.0.8b", counts as old, as
            // ParseVersion reads it, and gets the rewrite.
            if (creator == CreatorMac && (!Version.TryParse(creatorVersion, out var parsedCreatorVersion) || parsedCreatorVersion < new Version("9.0.8")))
            {
                // A plain text replace over the whole document, so every occurrence of the exact
                // text dashType="dashed" changes; creatorVersion 9.0.7 qualifies and 9.0.8 does
                // not.
                xml = xml.Replace("dashType=\"dashed\"", "dashType=\"dash\"");
            }
                        
            return xml;
        }

        /// <summary>
        /// Validates a XML string against a version of the schema stored as an embedded resource.
        /// Returns true if validation succeeded.
        /// If validation failed it returns false and provides an error message describing
        /// why validation failed.
        /// </summary>
        private static bool ValidateXmlAgainstSchemaVersion(string xml, string schemaVersion, out string validationErrorMessage, string creator, string creatorVersion)
        {
            // The caller has already checked the version with VersionSupportsValidation, so the
            // key is present here.
            var fileName = SchemaFileNameForVersion[schemaVersion];

            // ResourceStreamForFile throws unless exactly one resource name matches; this null
            // check covers a matched name whose stream cannot be opened.
            using (var resourceStream = ResourceStreamForFile(fileName))
            {
                if (resourceStream == null)
                {
                    validationErrorMessage = "Could not read file '" + fileName + "'";
                    return false;
                }

                var readerSettings = new XmlReaderSettings { ValidationType = ValidationType.None };
                var schemaReader = XmlReader.Create(resourceStream, readerSettings);
                var schemas = new XmlSchemaSet();
                // Schemas are registered for this target namespace; the default namespace added in
                // SpecialCasesHandling is what puts the elements of older documents into it.
                schemas.Add("http://schemas.example/hu/desktop/ns2015", schemaReader);

                var subjectSettings = new XmlReaderSettings { ValidationType = ValidationType.Schema, Schemas = schemas };

                var subject = XmlReader.Create(GenerateStreamFromString(xml), subjectSettings);
                try
                {
                    // With no ValidationEventHandler set, the first schema error throws, so
                    // reading stops there and only that error is reported.
                    while (subject.Read()) { }
                }
                catch (XmlSchemaValidationException exception)
                {
                    // Line numbers refer to the validated text, which may differ from what the
                    // caller supplied.
                    validationErrorMessage = $"Line {exception.LineNumber}: {exception.Message} | creator:{creator}, version:{creatorVersion}";
                    return false;
                }
                catch (XmlException exception)
                {
                    // XmlException covers text that is not well-formed and is reported in the same
                    // format.
                    validationErrorMessage = $"Line {exception.LineNumber}: {exception.Message} | creator:{creator}, version:{creatorVersion}";
                    return false;
                }
            }

            validationErrorMessage = null;
            return true;
        }


        private static Stream GenerateStreamFromString(string inputString)
        {
            // The writer is flushed but not disposed, since disposing it would close the
            // MemoryStream being returned; the position is reset so readers start at the
            // beginning.
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(inputString);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        private static bool VersionSupportsValidation(string schemaVersion)
        {
            // Exact, case-sensitive match against the supported version keys.
            return SchemaFileNameForVersion.Keys.Contains(schemaVersion);
        }

        /// <summary>
        /// Returns a stream that can be read for the resource with the provided name.
        /// This works by checking all resources from this assembly, whether a resource name ends with the provided file name
        /// (exactly 1 match is expected).
        /// Open streams should be disposed by the caller.
        /// </summary>
        private static Stream ResourceStreamForFile(string fileName)
        {
            var assembly = typeof(ProjectBundleModelValidation).Assembly;

            // Single throws when no resource name, or more than one, ends with fileName.
            var resourceName = assembly.GetManifestResourceNames()
                                       .Single(str => str.EndsWith(fileName));

            return assembly.GetManifestResourceStream(resourceName);
        }

        /// <summary>
        /// Maps each supported storedHU version to its embedded schema file; supporting a new
        /// version takes both an entry here and a resource whose name ends with that file name.
        /// </summary>
        private static readonly Dictionary<string, string> SchemaFileNameForVersion = new Dictionary<string, string>
                                                                         {
                                                                             { Version2_2, "atlasti_hu_2.8[v2.2cu]d.xsd" },
                                                                             { Version2_3, "atlasti_hu_2.9[v2.3det]d.xsd" },
                                                                             { Version22_0, "atlasti_hu_22.0[3.0].xsd" },
                                                                             { Version22_2_100, "atlasti_hu_22.2.100.xsd" },
                                                                             { Version22_2_101, "atlasti_hu_22.2.101.xsd" },
                                                                             { Version23_0_100, "atlasti_hu_23.0.100.xsd" },
                                                                             { Version23_2_100, "atlasti_hu_23.2.100.xsd" },
                                                                             { Version24_1_100, "atlasti_hu_24.1.100.xsd" },
                                                                             { Version24_2_100, "atlasti_hu_24.2.100.xsd" },
                                                                             { Version26_0_100, "atlasti_hu_26.0.100.xsd" },
                                                                             { Version26_0_101, "atlasti_hu_26.0.101.xsd" },
                                                                             { Version26_0_102, "atlasti_hu_26.0.102.xsd" },
                                                                             { Version26_2_100, "atlasti_hu_26.2.100.xsd" }
                                                                            };

    }
}
