/*
 * Turns a comma-separated content type string into a handler that classifies the content and
 * carries its document properties. The first comma part is lowercased, translated through
 * OldMimeMapping if it matches an old key, and split on '/'. The first slash component selects an
 * AllTypesDict entry. An optional second component narrows it to a subtype, and any further
 * components set flags. The remaining comma parts become key=value document properties, and
 * ValidateDocumentProperties then fills in defaults. The Is… and Get… helpers read the resolved
 * type and properties afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Legacy.Common;

namespace RENVETIX.ElsaTia.Legacy.Common
{
  /// <summary>
  /// Used for getting information from a MediaModel.MediaDocument
  /// </summary>
  public class ContentTypeHandler
  {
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
    /// The base type a content is based on. For example teh content type VID = Video is based on the base type Video and AUD = Audio is also based on the base type Video
    /// </summary>
    internal enum ContentBaseType
    {
      Text,
      MultiMedia,
      Graphic,
      Geo
    }

    /// <summary>
    /// Every ContentType value has an entry here, so the constructor's indexer lookup cannot throw
    /// for a defined enum value.
    /// </summary>
    internal static Dictionary<ContentType, ContentBaseType> ContentBaseTypeMapping = new Dictionary<ContentType, ContentBaseType>
    {
      {ContentType.Audio, ContentBaseType.MultiMedia},
      {ContentType.GeoGeneric, ContentBaseType.Geo},
      {ContentType.GoogleEarth, ContentBaseType.Geo},
      {ContentType.Graphic, ContentBaseType.Graphic},
      {ContentType.TextGeneric, ContentBaseType.Text},
      {ContentType.TextPdf, ContentBaseType.Text},
      {ContentType.TextPlain, ContentBaseType.Text},
      {ContentType.TextRtf, ContentBaseType.Text},
      {ContentType.Video, ContentBaseType.MultiMedia}
    };


    /// <summary>
    /// Maps old mime type strings to the new style
    /// </summary>
    private static Dictionary<string, string> OldMimeMapping = new Dictionary<string, string>
    {
      { "bmp".NlsNeutral(), "bmp".NlsNeutral() },
      { "ge".NlsNeutral(), "geo/google earth".NlsNeutral() },
      { "mem".NlsNeutral(), "text/rtf/memo/old-para".NlsNeutral() },
      { "pdf".NlsNeutral(), "text/pdf".NlsNeutral() },
      { "rtf".NlsNeutral(), "text/rtf".NlsNeutral() },
      { "snd".NlsNeutral(), "snd".NlsNeutral() },
      { "txt".NlsNeutral(), "text/plain/old-para".NlsNeutral() },
      { "vid".NlsNeutral(), "vid".NlsNeutral() }
    };

    /// <summary>
    /// If any slash component equals one of these identifiers, FromMime rejects the whole type
    /// string and returns null.
    /// </summary>
    private static string[] IndirectTypeIdentifiers =
    {
      "memo".NlsNeutral(),
      "indirect".NlsNeutral()
    };

    private ContentBaseType BaseType;

    private ContentType Type;

    private bool OemFlag = false;

    private bool UsedByMemo = false;

    private bool OldParagraphMode = false;

    /// <summary>
    /// A default TypeEntry has a null Name, so IsDefault is how FromMime tells that FirstOrDefault
    /// found no matching subtype.
    /// </summary>
    private struct TypeEntry
    {
      internal string Name;
      internal ContentType Type;

      internal TypeEntry(string n, ContentType t)
      {
        this.Name = n;
        this.Type = t;
      }

      internal bool IsDefault
      {
        get
        {
          return Name == null;
        }
      }
    }
    private struct TypeDictEntry
    {
      internal ContentType Generic;
      internal TypeEntry[] SubTypes;

      internal TypeDictEntry(ContentType gen, TypeEntry[] sub)
      {
        this.Generic = gen;
        this.SubTypes = sub;
      }

      internal TypeDictEntry(ContentType gen) : this(gen, new TypeEntry[0]) { }
    }
    /// <summary>
    /// Keys are matched against the first slash component, and SubTypes against the second; entries
    /// with an empty SubTypes array never consume a second component.
    /// </summary>
    private static Dictionary<string, TypeDictEntry> AllTypesDict = new Dictionary<string, TypeDictEntry>
    {
      {"snd".NlsNeutral(),  new TypeDictEntry(ContentType.Audio)},
      {"vid".NlsNeutral(),  new TypeDictEntry(ContentType.Video)},
      {"bmp".NlsNeutral(),  new TypeDictEntry(ContentType.Graphic)},
      {
        "text".NlsNeutral(), new TypeDictEntry(
          ContentType.TextGeneric, new TypeEntry[]
          {
            new TypeEntry("rtf".NlsNeutral(), ContentType.TextRtf),
            new TypeEntry("pdf".NlsNeutral(), ContentType.TextPdf),
            new TypeEntry("plain".NlsNeutral(), ContentType.TextPlain)
          })
      },
      {"geo".NlsNeutral(), new TypeDictEntry(
        ContentType.GeoGeneric, new TypeEntry[] {
          new TypeEntry("google earth".NlsNeutral(), ContentType.GoogleEarth)})
      }
    };

    /// <summary>
    /// Holds the key=value pairs parsed from the type string plus any defaults added by
    /// ValidateDocumentProperties.
    /// </summary>
    private Dictionary<string, string> DocumentProperties = new Dictionary<string, string>();

    private static ContentTypeHandler ForType(ContentType t, Dictionary<string, string> documentProperties = null)
    {
      var theHandler = new ContentTypeHandler(t, documentProperties);
      return theHandler;
    }
    /// <summary>
    /// A dictionary passed in is stored by reference, not copied, so later property parsing and
    /// validation write into the caller's dictionary.
    /// </summary>
    internal ContentTypeHandler(ContentType t, Dictionary<string, string> documentProperties = null)
    {
      BaseType = ContentBaseTypeMapping[t];
      Type = t;
      DocumentProperties = documentProperties ?? new Dictionary<string, string>();
    }

    /// <summary>
    /// Returns null when the first component has no AllTypesDict entry; otherwise resolves the
    /// generic type, an optional subtype, and then the extra flag components.
    /// </summary>
    private static ContentTypeHandler FromMime(string[] mimeComponents, Dictionary<string, string> documentProperties = null)
    {
      int nextComponentIndex;

      string genericType = mimeComponents[0];

      if (!AllTypesDict.ContainsKey(genericType))
        return null;

      TypeDictEntry genericEntry = AllTypesDict[genericType];

      ContentType conType = genericEntry.Generic;

      nextComponentIndex = 1;

      if (mimeComponents.Length > 1)
      {
        // When nothing matches, including the case of an empty SubTypes array, this yields the
        // default TypeEntry and the component stays unconsumed, so it is treated as an extra flag.
        var matchingSubtype = System.Linq.Enumerable.FirstOrDefault(genericEntry.SubTypes, (subtypeEntry) => subtypeEntry.Name.Equals(mimeComponents[nextComponentIndex]));
        if (!matchingSubtype.IsDefault)
        {
          nextComponentIndex++;
          conType = matchingSubtype.Type;
        }
      }

      ContentTypeHandler typeHandler = ForType(conType, documentProperties);

      // For example, text/plain/old-para resolves to TextPlain with nextComponentIndex 2, leaving
      // one extra component, old-para.
      var numExtraComponents = mimeComponents.Length - nextComponentIndex;

      if (numExtraComponents > 0)
      {
        typeHandler.ProcessExtraComponents(System.Linq.Enumerable.ToList(mimeComponents).GetRange(nextComponentIndex, numExtraComponents).ToArray());
      }

      return typeHandler;
    }

    public static ContentTypeHandler ForGenericText()
    {
      return ForType(ContentType.TextGeneric);
    }

    public static ContentTypeHandler FromTextReader(TextReader reader)
    {
      string mimecomponents = reader.NextListEntryString();
      // The number is read before parsing so the reader always advances past both fields, even
      // when FromMime returns null.
      bool oem = (reader.NextNumber() != 0);
      ContentTypeHandler result = FromMime(mimecomponents);

      if (result != null)
      {
        // Assigning the flag here overwrites any oem flag set from the type string, so a zero in
        // the stream clears it.
        result.OemFlag = oem;
      }

      return result;

    }

    public static ContentTypeHandler FromMime(string mimeTypeString, Dictionary<string, string> documentProperties = null)
    {
      string[] mimeComponents;
      // Only the first comma part describes the type; the remaining parts are document properties.
      string[] fullTypeString = mimeTypeString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

      if (fullTypeString.Length == 0)
        return null;

      // Only the type part is lowercased; property keys and values keep their case.
      string mimeString = System.Linq.Enumerable.First(fullTypeString).ToLowerInvariant();

      if (OldMimeMapping.ContainsKey(mimeString))
        mimeString = OldMimeMapping[mimeString];

      mimeComponents = mimeString.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

      if (mimeComponents.Length == 0)
        return null;

      //TransCAT use "indirect" - both indirect and memo are handled in the same manner in Atlas.ti
      if (System.Linq.Enumerable.Any(IndirectTypeIdentifiers, (indirectIdentifier) => System.Linq.Enumerable.Contains(mimeComponents, indirectIdentifier)))
        return null;	// We don't read indirect entries.

      // This point is reached only when no component equals memo or indirect.
      ContentTypeHandler result = FromMime(mimeComponents, documentProperties);


      if (result != null)
      {
        if (fullTypeString.Length > 1)
        {
          result.ProcessDocumentPropertyComponents(System.Linq.Enumerable.ToList(fullTypeString).GetRange(1,fullTypeString.Length-1).ToArray());
        }

        // Defaults are added only on this string path; handlers from ForGenericText or
        // FromMime(string[]) skip validation.
        result.ValidateDocumentProperties();
      }

      return result;
    }

    private void ProcessExtraComponents(string[] extraComponets)
    {
      foreach (string s in extraComponets)
      {
        // Matching is exact and case-sensitive, and unknown components are silently ignored.
        switch (s)
        {
          case "memo":
            this.UsedByMemo = true;
            break;
          case "oem":
            this.OemFlag = true;
            break;
          case "old-para":
            this.OldParagraphMode = true;
            break;
        }
      }
    }

    private void ProcessDocumentPropertyComponents(string[] documentPropertyComponents)
    {
      foreach (string s in documentPropertyComponents)
      {
        // Empty pieces are removed, so a=, =b, or a=b=c do not give exactly two parts and are
        // skipped; a later duplicate key overwrites an earlier one.
        string[] keyValue = s.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
        if (keyValue.Length == 2)
        {
          this.DocumentProperties[keyValue[0].Trim()] = keyValue[1].Trim();
        }
      }
    }
    /// <summary>
    /// Fills in missing properties without overwriting existing ones: non-PDF text gets a renderer,
    /// and multimedia gets tf.
    /// </summary>
    internal void ValidateDocumentProperties()
    {
      //PDFs need to be rendered with another renderer
      if (this.BaseType == ContentBaseType.Text && this.Type != ContentType.TextPdf)
      {
        if (!this.DocumentProperties.ContainsKey("renderer".NlsNeutral()))
        {
          //Patch in know missing properties
          this.DocumentProperties["renderer".NlsNeutral()] = "REC3".NlsNeutral();
        }
      }

      if (this.BaseType == ContentBaseType.MultiMedia)
      {
        if (!this.DocumentProperties.ContainsKey("tf".NlsNeutral()))
        {
          // For example, Video without device=dx gets frames, Video with device=dx gets
          // milliseconds, and Audio always gets milliseconds.
          this.DocumentProperties["tf".NlsNeutral()] = ((this.Type == ContentType.Video) && !(this.ContainsDocumentPropertyValue("device".NlsNeutral(), "dx".NlsNeutral()))) ? "frames".NlsNeutral() : "milliseconds".NlsNeutral();
          //Patch in known missing properties
        }
      }
    }

    /// <summary>
    /// GeoGeneric and TextGeneric both map to Generic, so this value does not distinguish them.
    /// </summary>
    public RENVETIX.ElsaTia.Model.MediaModel.MediaContentType AsMediaContentType()
    {
      switch (this.Type)
      {
        case ContentType.TextGeneric:
          return RENVETIX.ElsaTia.Model.MediaModel.MediaContentType.Generic;
        case ContentType.TextRtf:
          return RENVETIX.ElsaTia.Model.MediaModel.MediaContentType.RtfText;
        case ContentType.TextPdf:
          return RENVETIX.ElsaTia.Model.MediaModel.MediaContentType.PdfText;
        case ContentType.TextPlain:
          return RENVETIX.ElsaTia.Model.MediaModel.MediaContentType.PlainText;
        case ContentType.Audio:
          return RENVETIX.ElsaTia.Model.MediaModel.MediaContentType.Audio;
        case ContentType.Video:
          return RENVETIX.ElsaTia.Model.MediaModel.MediaContentType.Video;
        case ContentType.Graphic:
          return RENVETIX.ElsaTia.Model.MediaModel.MediaContentType.Graphic;
        case ContentType.GeoGeneric:
          return RENVETIX.ElsaTia.Model.MediaModel.MediaContentType.Generic;
        case ContentType.GoogleEarth:
          return RENVETIX.ElsaTia.Model.MediaModel.MediaContentType.GoogleEarth;
        default:
          return RENVETIX.ElsaTia.Model.MediaModel.MediaContentType.Generic;
      }
    }
    #region Convenience functions
    /// <summary>
    /// Missing keys give false; otherwise the stored value is compared with an exact,
    /// case-sensitive Equals.
    /// </summary>
    private bool ContainsDocumentPropertyValue(string propertyName, string expectedValue)
    {
      string propertyValue;
      if (!this.DocumentProperties.TryGetValue(propertyName, out propertyValue))
        return false;
      return propertyValue.Equals(expectedValue);
    }
    public bool IsRTFText()
    {
      // True for TextGeneric and TextPlain as well as TextRtf, because it means any text except
      // PDF.
      return (this.BaseType == ContentBaseType.Text && this.Type != ContentType.TextPdf);
    }

    public bool IsPDFText()
    {
      return (this.BaseType == ContentBaseType.Text && this.Type == ContentType.TextPdf);
    }
    public bool IsMultiMedia()
    {
      return (this.BaseType == ContentBaseType.MultiMedia);
    }

    public bool IsGraphic()
    {
      return (this.Type == ContentType.Graphic);
    }
    public bool IsGoogleEarth()
    {
      return (this.Type == ContentType.GoogleEarth);
    }
    /// <summary>
    /// This depends on the tf value, which ValidateDocumentProperties sets to frames for Video
    /// unless device is dx.
    /// </summary>
    public bool IsVideoUsingFrames()
    {
      return (this.Type == ContentType.Video && this.ContainsDocumentPropertyValue("tf".NlsNeutral(), "frames".NlsNeutral()));
    }
    public string GetGeoProperty()
    {
      string value;
      if (!this.DocumentProperties.TryGetValue("geo".NlsNeutral(), out value))
        return null;
      return value;
    }
    /// <summary>
    /// Returns false with propertyValue 0 when the key is missing or its value is not an integer;
    /// int.TryParse uses the current culture.
    /// </summary>
    public bool GetIntegerDocumentPropertyValue(string propertyName, out int propertyValue)
    {
      propertyValue = 0;
      string value;
      if (!this.DocumentProperties.TryGetValue(propertyName, out value))
        return false;
      return int.TryParse(value, out propertyValue);
    }
    #endregion
  }
}
