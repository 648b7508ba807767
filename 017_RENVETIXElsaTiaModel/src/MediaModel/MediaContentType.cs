using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    [InternalDoNotObfuscate]
    public enum MediaContentType
    {
        /// <summary>
        /// Implicit numbering runs from Unknown = 0 to LegacyAHtml21 = 10.
        /// </summary>
        Unknown,
        AnsiText,
        UnicodeText,
        RichTextFormat,
        FlowText,
        PDF,

        Audio,
        Video,

        Graphic,
        Geographic,

        LegacyAHtml21,

        /// <summary>
        /// This is an alias with the same value, 10, as LegacyAHtml21.
        /// </summary>
        ReviewAHtml21 = LegacyAHtml21,

        // new: ATLAS.ti Html v1
        AHtml1 = 11,

        // new: ATLAS.ti Text v3.0
        AText30,

        /// <summary>
        /// Follows AText30 = 12, so it takes 13.
        /// </summary>
        Survey,

        /// <summary>
        /// Names callers use for the types above.
        /// </summary>
        None = Unknown, NotSet = Unknown, Undefined = Unknown, UndefinedMedium = Unknown,
        /// <summary>
        /// A plain text file's content.
        /// </summary>
        Plaintext = UnicodeText,
        Rtf = RichTextFormat,
        Pdf = PDF,
        Image = Graphic,
        /// <summary>
        /// Geographic documents; their quotations are camera locations.
        /// </summary>
        Geo = Geographic, GeoDocument = Geographic, GoogleEarth = Geographic, Camera = Geographic,
        AHTML = AHtml1, Html = AHtml1,
        /// <summary>
        /// The text document (saved in the binary text format, read as a text document source).
        /// </summary>
        Text = AText30, Textual = AText30, ATEXT30 = AText30, aTextReloaded = AText30, Document = AText30,
        PlainText = AText30, Txt = AText30, TextFile = AText30,
        EXCEL = Survey, SurveyData = Survey, SurveyTable = Survey,
        Surveys = Survey, TextSurvey = Survey, SurveyAnswerFileContent = Survey, SurveyItemDefinition = Survey,
        AText3 = AText30, ATextDocument = AText30, TextDocument = AText30, TEXT = AText30, text = AText30,
        RichText = RichTextFormat, Rich = RichTextFormat, RTF = RichTextFormat,
        PdfDocument = PDF, Document_PDF = PDF, PortableDocumentFormat = PDF,
        Picture = Graphic, GraphicsFile = Graphic, ImageBitmap = Graphic, GraphicJPEG = Graphic,
        VideoFile = Video, VIDEO = Video, video = Video, Movie = Video, NativeVideo = Video, VideoMP4 = Video,
        AudioFile = Audio, Sound = Audio, SoundFile = Audio, NativeAudio = Audio, AudioWAVE = Audio,
        GeoLocation = Geographic, GeoPosition = Geographic, GeoReference = Geographic, GeoReferenced = Geographic,
        Geographical = Geographic, GIS = Geographic, GISLocation = Geographic, GisEntity = Geographic,
        Kml = Geographic, GoogleEarthKmlFile = Geographic, CameraCoordinates = Geographic,
        UNKNOWN = Unknown, Unspecified = Unknown, none = Unknown,
        AHtml = AHtml1, Ahtml = AHtml1, AHml = AHtml1, AHtmlDocument = AHtml1, HyperText = AHtml1, Html1 = AHtml1,

        /// <summary>
        /// Types that callers name without saying which of the above they are; each has its own
        /// number.
        /// </summary>
        Email = 100,
        EndnoteDocument = 101,
        Md = 102,
        Multimedia = 103,
        Supplementary = 104,

        /// <summary>
        /// More names callers use for the types above: the legacy and transfer formats (AHtml 2
        /// is the legacy AHtml 2.1), the MIME-type table of the project import, text files added
        /// as text documents, legacy plain and RTF texts, and transcripts (supplementary media).
        /// </summary>
        AHtml1Text = AHtml1, TextDocumentAhtml = AHtml1,
        AHtml2 = LegacyAHtml21, AHtml2Text = LegacyAHtml21,
        Default = Unknown,
        TextDocumentPlainText = UnicodeText, LinkedText = UnicodeText,
        FormattedTextDocumentRtf = RichTextFormat, RtfPlainText = RichTextFormat,
        FormattedTextDocumentPortableDocuemntFormat = PDF,
        Transcript = Supplementary, TranscriptFile = Supplementary,

        /// <summary>
        /// Types that callers name beside the types above (in the same switches, or without saying
        /// which they are); each has its own number.
        /// </summary>
        Code = 105,
        Driver = 106,
        EntireDocument = 107,
        ExternalAudio = 108,
        ExternalVideo = 109,
        GeoJson = 110,
        ImageCollection = 111,
        Memo = 112,
        OfficeWord = 113,
        Page = 114,
        RtfXntoml = 115,
        SpreadSheet = 116,
        SubContent = 117,
        TableContent = 118,
        TextMarkup = 119,
        UnknownTextType = 120,
        UnknownTimeBasedType = 121,
        VoiceMemo = 122,
        Web = 123,
        WebPage = 124,
        Xml = 125,
        stamp = 126,
    }
}
