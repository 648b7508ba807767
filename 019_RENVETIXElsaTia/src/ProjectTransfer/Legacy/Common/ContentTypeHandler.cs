/*
 * Turns a legacy content-type string, such as "text/rtf,renderer=X", into a ContentTypeHandler
 * that holds a ContentType, its ContentBaseType, three flags and a dictionary of document
 * properties. The public FromMime(string) splits off comma-separated properties and maps old short
 * names through OldMimeMapping. It rejects memo and indirect types, then hands the slash-separated
 * parts to the private FromMime(string[]). That method resolves the main type and optional subtype
 * through AllTypesDict and passes any leftover parts to ProcessExtraComponents. Property parsing
 * always runs before ValidateDocumentProperties, so explicit values win over the defaults it fills
 * in. The Is*, Get* and AsMediaContentType members then answer questions from Type, BaseType and
 * DocumentProperties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common
{
    public class ContentTypeHandler
    {
        /// <summary>
        /// Fine-grained kind of content; the generic members stand for a main type whose subtype
        /// was absent or unknown.
        /// </summary>
        internal enum ContentType
        {
            TextGeneric,
            TextRtf,
            TextPdf,
            TextPlain,
            Audio,
            Video,
            Graphic,
            GeoGeneric,
            GoogleEarth
        }

        /// <summary>
        /// Coarse category used by the Is* checks and by ValidateDocumentProperties to decide which
        /// defaults to add.
        /// </summary>
        internal enum ContentBaseType
        {
            Text,
            MultiMedia,
            Graphic,
            Geo
        }

        /// <summary>
        /// Has one entry for each of the nine ContentType members, so the constructor's lookup
        /// never misses for a declared value.
        /// </summary>
        internal static Dictionary<ContentType, ContentBaseType> ContentBaseTypeMapping = new Dictionary<ContentType, ContentBaseType>()
        {
            { ContentType.Audio, ContentBaseType.MultiMedia },
            { ContentType.GeoGeneric, ContentBaseType.Geo },
            { ContentType.GoogleEarth, ContentBaseType.Geo },
            { ContentType.Graphic, ContentBaseType.Graphic },
            { ContentType.TextGeneric, ContentBaseType.Text },
            { ContentType.TextPdf, ContentBaseType.Text },
            { ContentType.TextPlain, ContentBaseType.Text },
            { ContentType.TextRtf, ContentBaseType.Text },
            { ContentType.Video, ContentBaseType.MultiMedia },
        };

        /// <summary>
        /// Rewrites old bare type names into slash paths before parsing; the "mem" and "txt"
        /// targets carry extra components ("memo", "old-para") that later steps act on.
        /// </summary>
        private static Dictionary<string, string> OldMimeMapping = new Dictionary<string, string>()
        {
            {  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("bmp"),  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("bmp") },
            {  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("ge"),  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("geo/google earth") },
            {  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("mem"),  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("text/rtf/memo/old-para") },
            {  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("pdf"),  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("text/pdf") },
            {  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("rtf"),  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("text/rtf") },
            {  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("snd"),  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("snd") },
            {  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("txt"),  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("text/plain/old-para") },
            {  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("vid"),  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("vid") }
        };

        /// <summary>
        /// Any MIME path containing one of these components makes the public FromMime return null
        /// instead of a handler.
        /// </summary>
        static String[] IndirectTypeIdentifiers = new string[] {  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("memo"),  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("indirect") };

        /// <summary>
        /// Pairs a subtype name with its ContentType; default(TypeEntry) has a null Name, which
        /// IsDefault uses to detect "not found" from FirstOrDefault.
        /// </summary>
        struct TypeEntry
        {
            internal string Name;
            internal ContentType Type;

            internal TypeEntry(string n, ContentType t)
            {
                Name = n;
                Type = t;
            }

            internal bool IsDefault
            {
                get { return Name == null; }
            }
        }

        /// <summary>
        /// Describes one main type: the ContentType used when no subtype matches, plus the subtypes
        /// that may follow it.
        /// </summary>
        struct TypeDictEntry
        {
            internal ContentType Generic;
            internal TypeEntry[] SubTypes;

            internal TypeDictEntry(ContentType gen, TypeEntry[] sub)
            {
                Generic = gen;
                SubTypes = sub;
            }
            internal TypeDictEntry(ContentType gen) : this(gen, new TypeEntry[] { })
            {
            }
        }

        /// <summary>
        /// Keyed by the first MIME component; "snd", "vid" and "bmp" have no subtypes, while "text"
        /// and "geo" list theirs.
        /// </summary>
        private static Dictionary<string, TypeDictEntry> AllTypesDict = new Dictionary<string, TypeDictEntry>()
        {
            {   RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("snd"), new TypeDictEntry(ContentType.Audio) },
            {   RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("vid"), new TypeDictEntry(ContentType.Video) },
            {   RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("bmp"), new TypeDictEntry(ContentType.Graphic) },
            {   RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("text"), new TypeDictEntry(ContentType.TextGeneric, new TypeEntry[]
                        {
                            new TypeEntry(  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("rtf"), ContentType.TextRtf),
                            new TypeEntry(  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("pdf"), ContentType.TextPdf),
                            new TypeEntry(  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("plain"), ContentType.TextPlain)
                        })
            },
            {   RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("geo"), new TypeDictEntry(ContentType.GeoGeneric, new TypeEntry[]
                        {
                            new TypeEntry(  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("google earth"), ContentType.GoogleEarth)
                        })
            }
        };

        static private ContentTypeHandler ForType(ContentType t, Dictionary<string, string> documentProperties = null)
        {
            return new ContentTypeHandler(t, documentProperties);
        }

        /// <summary>
        /// Expects a non-empty array (index 0 is read); returns null when the first component is
        /// not a known main type.
        /// </summary>
        static private ContentTypeHandler FromMime(string[] mimeComponents, Dictionary<string, string> documentProperties = null)
        {
            string firstComponent = mimeComponents[0];
            if (!AllTypesDict.ContainsKey(firstComponent))
                return null;
            TypeDictEntry entry = AllTypesDict[firstComponent];
            ContentType type = entry.Generic;
            int nextComponentIndex = 1;
            if (mimeComponents.Length > 1)
            {
                // With an empty SubTypes array FirstOrDefault yields default(TypeEntry), so the
                // lambda never runs on a null Name.
                TypeEntry subTypeEntry = entry.SubTypes.FirstOrDefault(subtypeEntry => subtypeEntry.Name.Equals(mimeComponents[nextComponentIndex]));
                // Only a matched subtype consumes the second component; an unknown one, such as
                // "text/html", stays TextGeneric and "html" is passed on as an extra component.
                if (!subTypeEntry.IsDefault)
                {
                    nextComponentIndex += 1;
                    type = subTypeEntry.Type;
                }
            }
            ContentTypeHandler cth = ForType(type, documentProperties);
            // Example: ["text","plain","old-para"] matches TextPlain, leaving 3 - 2 = 1 extra
            // component, "old-para".
            int remainingComponentsCount = (mimeComponents.Length - nextComponentIndex);
            if (remainingComponentsCount > 0)
            {
                cth.ProcessExtraComponents(mimeComponents.ToList().GetRange(nextComponentIndex, remainingComponentsCount).ToArray());
            }
            return cth;
        }

        static public ContentTypeHandler ForGenericText()
        {
            return ForType(ContentType.TextGeneric);
        }

        /// <summary>
        /// Reads a MIME string and then a number from the reader, in that order, so both values are
        /// always consumed even when no handler results.
        /// </summary>
        static public ContentTypeHandler FromTextReader(TextReader reader)
        {
            string mimeString = reader.NextListEntryString();
            // Any non-zero number sets OemFlag, replacing whatever an "oem" component in the
            // string set.
            bool isOemFlagSet = reader.NextNumber() != 0;

            ContentTypeHandler cth = FromMime(mimeString);
            if (cth != null)
                cth.OemFlag = isOemFlagSet;
            return cth;
        }

        /// <summary>
        /// mimeTypeString must not be null; an empty or all-comma string gives null.
        /// </summary>
        static public ContentTypeHandler FromMime(string mimeTypeString, Dictionary<string, string> documentProperties = null)
        {
            string[] mimeAndPropertyComponents = mimeTypeString.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (mimeAndPropertyComponents.Length == 0)
            {
                return null;
            }

            // Only the type part is lower-cased; property keys and values after the first comma
            // keep their case.
            string mimeString = mimeAndPropertyComponents.First().ToLowerInvariant();
            if (OldMimeMapping.ContainsKey(mimeString))
            {
                mimeString = OldMimeMapping[mimeString];
            }

            string[] mimeComponents = mimeString.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (mimeComponents.Length == 0)
            {
                return null;
            }

            // A "mem" input becomes "text/rtf/memo/old-para" and, because it contains "memo", ends
            // here with null.
            if(IndirectTypeIdentifiers.Any(indirectIdentifier => mimeComponents.Contains(indirectIdentifier)))
            {
                return null;
            }
            else
            {
                ContentTypeHandler cth = FromMime(mimeComponents, documentProperties);
                if (cth != null)
                {
                    // Everything after the first comma is treated as key=value document
                    // properties.
                    if (mimeAndPropertyComponents.Length > 1)
                    {
                        cth.ProcessDocumentPropertyComponents(mimeAndPropertyComponents.ToList().GetRange(1, mimeAndPropertyComponents.Length - 1).ToArray());
                    }
                    // Runs after the parsed properties are stored, so it only fills in keys the
                    // string did not supply.
                    cth.ValidateDocumentProperties();
                }
                return cth;
            }
        }

        /// <summary>
        /// Replaced in the constructor by the caller's dictionary when one is given, so later
        /// writes, including defaults, go into that same dictionary object.
        /// </summary>
        private Dictionary<string, string> DocumentProperties = new Dictionary<string, string>();

        private bool OemFlag = false;
        private bool UsedByMemo = false;
        private bool OldParagraphMode = false;

        private ContentBaseType BaseType;
        private ContentType Type;

        /// <summary>
        /// The dictionary lookup on t gives BaseType; documentProperties may be null, in which case
        /// an empty dictionary is used.
        /// </summary>
        internal ContentTypeHandler(ContentType t, Dictionary<string, string> documentProperties = null)
        {
            BaseType = ContentBaseTypeMapping[t];
            Type = t;
            DocumentProperties = documentProperties ?? new Dictionary<string, string>();
        }

        /// <summary>
        /// Unrecognised components are ignored; only "memo", "oem" and "old-para" set flags.
        /// </summary>
        private void ProcessExtraComponents(string[] extraComponets)
        {
            foreach (string componentString in extraComponets)
            {
                switch (componentString)
                {
                    case "memo":
                        UsedByMemo = true;
                        break;
                    case "oem":
                        OemFlag = true;
                        break;
                    case "old-para":
                        OldParagraphMode = true;
                        break;
                }
            }
        }

        private void ProcessDocumentPropertyComponents(string[] documentPropertyComponents)
        {
            foreach (string documentProperty in documentPropertyComponents)
            {
                // Because empty entries are removed, "a=" yields one token and "a=b=c" yields
                // three; both are skipped, and only exact pairs are kept, trimmed.
                string[] keyValuePair = documentProperty.Split(new[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                if (keyValuePair.Length == 2)
                {
                    // A repeated key overwrites the earlier value.
                    DocumentProperties[keyValuePair[0].Trim()] = keyValuePair[1].Trim();
                }
            }
        }

        /// <summary>
        /// Text other than PDF gets a default renderer of "REC3" when none is set; multimedia gets
        /// a default time format "tf".
        /// </summary>
        internal void ValidateDocumentProperties()
        {
            if (BaseType == ContentBaseType.Text && Type != ContentType.TextPdf && !DocumentProperties.ContainsKey(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("renderer")))
            {
                DocumentProperties[ RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("renderer")] = RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("REC3");
            }
            if (BaseType == ContentBaseType.MultiMedia && !DocumentProperties.ContainsKey(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("tf")))
            {
                // Video defaults to "frames" unless the property "device" equals "dx"
                // (case-sensitive); audio, and video on "dx", default to "milliseconds".
                DocumentProperties[ RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("tf")] = (Type == ContentType.Video && !ContainsDocumentPropertyValue(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("device"), RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("dx"))) ? RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("frames") : RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("milliseconds");
            }
        }

        /// <summary>
        /// Both generic types, TextGeneric and GeoGeneric, map to MediaContentType.Default, as does
        /// any undeclared value.
        /// </summary>
        public MediaContentType AsMediaContentType()
        {
            switch (Type)
            {
                case ContentType.TextGeneric:
                    return MediaContentType.Default;
                case ContentType.TextRtf:
                    return MediaContentType.Rtf;
                case ContentType.TextPlain:
                    return MediaContentType.PlainText;
                case ContentType.TextPdf:
                    return MediaContentType.Pdf;
                case ContentType.Audio:
                    return MediaContentType.Audio;
                case ContentType.Video:
                    return MediaContentType.Video;
                case ContentType.Graphic:
                    return MediaContentType.Image;
                case ContentType.GeoGeneric:
                    return MediaContentType.Default;
                case ContentType.GoogleEarth:
                    return MediaContentType.GoogleEarth;
                default:
                    return MediaContentType.Default;
            }
        }

        private bool ContainsDocumentPropertyValue(string propertyName, string expectedValue)
        {
            string propertyValue;
            if (!DocumentProperties.TryGetValue(propertyName, out propertyValue))
            {
                return false;
            }
            // Comparison is ordinal and case-sensitive.
            return propertyValue.Equals(expectedValue);
        }

        /// <summary>
        /// True for generic, RTF and plain text alike; only PDF is excluded.
        /// </summary>
        public bool IsRTFText()
        {
            return BaseType == ContentBaseType.Text && Type != ContentType.TextPdf;
        }

        public bool IsPDFText()
        {
            return BaseType == ContentBaseType.Text && Type == ContentType.TextPdf;
        }

        public bool IsMultiMedia()
        {
            return BaseType == ContentBaseType.MultiMedia;
        }

        public bool IsGraphic()
        {
            return Type == ContentType.Graphic;
        }

        public bool IsGoogleEarth()
        {
            return Type == ContentType.GoogleEarth;
        }

        /// <summary>
        /// Reads "tf", so it reflects either an explicit value or the default that
        /// ValidateDocumentProperties chose.
        /// </summary>
        public bool IsVideoUsingFrames()
        {
            return Type == ContentType.Video && ContainsDocumentPropertyValue(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("tf"),  RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("frames"));
        }

        /// <summary>
        /// Returns null when no "geo" property was given.
        /// </summary>
        public string GetGeoProperty()
        {
            string propertyValue;
            if (!DocumentProperties.TryGetValue(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("geo"), out propertyValue))
            {
                return null;
            }
            return propertyValue;
        }

        /// <summary>
        /// Returns false with propertyValue 0 both when the key is missing and when its value is
        /// not a valid Int32.
        /// </summary>
        public bool GetIntegerDocumentPropertyValue(string propertyName, out int propertyValue)
        {
            propertyValue = 0;
            string propertyValueString;
            if (!DocumentProperties.TryGetValue(propertyName, out propertyValueString))
            {
                return false;
            }
            return Int32.TryParse(propertyValueString, out propertyValue);
        }

    }
}
