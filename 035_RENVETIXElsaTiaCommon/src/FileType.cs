/*
 * Lists the file kinds the program tells apart. Each member is an implicit sequential integer
 * starting at zero, so its position fixes its value, and any insertion or reordering shifts every
 * later value. Members added after Unknown follow it, and the closing aliases reuse earlier values
 * instead of adding kinds.
 */
namespace RENVETIX.ElsaTia.Common
{
#pragma warning disable 1591
    public enum FileType
    {
        /// <summary>
        /// AdobeEPS is zero, and each following member is one higher: for example, AdobePDF is 1
        /// and AdobeFlash is 2.
        /// </summary>
        AdobeEPS,
        AdobePDF,
        AdobeFlash,
        AdobePhotoshop,
        AINArchive,
        /// <summary>
        /// The numbered members here and further down are separate values, not aliases, and each
        /// takes its own position.
        /// </summary>
        PKPAKCompressed1,
        PKPAKCompressed2,
        PKPAKCompressed3,
        PKPAKCompressed4,
        PKPAKCompressed5,
        ARJCompressed,
        AudioVideoInterleave,
        BzipArchive,
        Cabinet,
        CompiledObjectModule,
        CPIOArchive,
        CRUSHArchive,
        DCXGraphic,
        Executable,
        FreeLosslessAudioCodec,
        GIFGraphic87A,
        GIFGraphic89A,
        GZCompressed,
        GzipArchive,
        HAPArchive,
        HelpIndex,
        HyperTextMarkupLanguage1,
        HyperTextMarkupLanguage2,
        HyperTextMarkupLanguage3,
        HyperTextMarkupLanguage4,
        Icon,
        /// <summary>
        /// ICON differs from Icon only by case, and C# names are case sensitive, so these are two
        /// distinct values.
        /// </summary>
        ICON,
        JavaClass,
        JARArchive,
        JPGGraphic,
        LHACompressed,
        Lotus123V1Worksheet,
        Lotus123V3FMT,
        Lotus123V3Worksheet,
        Lotus123V4FMT,
        Lotus123V5,
        LotusAmiPro,
        LotusApproachADX,
        LotusNotesDatabase_Template,
        MacintoshBinHex4CompressedArchive,
        MatroskaVideo,
        MicrografixDesigner4,
        MicrosoftCABFormat,
        MidiAudio,
        Midi,
        MPEG3Audio,
        MPEG4Video,
        MPEGMovie,
        MicrosoftCompoundDocument,
        MicrosoftExcelV2,
        MicrosoftExcelV4,
        MicrosoftWord,
        MicrosoftWord6,
        MicrosoftWordforDOS,
        MicrosoftOffice2010,
        MicrosoftOutlookPostOffice,
        MicrosoftVisioDocument,
        NotesDatabase,
        ObjectCode,
        OggVorbis,
        PaintbrushBitmapImage,
        PaintShopProImage,
        PKZIPCompressed,
        PNGImage,
        QuickTimeMovie,
        RARArchive,
        RealMediaStreamingMedia,
        RealMediaStreamingAudio,
        RichTextFormat,
        RPMArchive,
        SoundMachineAudio,
        Stuffitv1Archive,
        Stuffitv5Archive,
        TARCompressedArchive,
        TIFF_Intel,
        TIFF_Motorola,
        UFAArchive,
        VMWareDisk,
        Waves,
        WindowsBitmap,
        WindowsEnhancedMeta,
        WindowsEventViewerLog,
        WindowsHelp,
        WindowsMeta,
        WindowsRegistry,
        WindowsShortcut,
        MicrosoftWindowsMedia,
        WINZIPCompressed,
        WordPerfectGraphics,
        WordPerfectV5V6,
        XMLDocument,
        XMLDocument_ROOTSTUB,
        XMLDTD,
        ZipCompressed,
        ZOOArchive,
        SQLite,

        ElsaTiaProjectBundle,

        /// <summary>
        /// Members added later stand after Unknown, so its numeric value stays.
        /// </summary>
        Unknown,

        /// <summary>
        /// These follow Unknown, so they take values above it and leave Unknown's value unchanged.
        /// </summary>
        HtmlFile,
        StrictXhtml,
        TransitionalXhtml,
        FrameXhtml,
        /// <summary>
        /// An Excel worksheet of BIFF5 or later, in a compound document.
        /// </summary>
        MsBiff,
        /// <summary>
        /// An Excel worksheet of BIFF2 to BIFF4.
        /// </summary>
        MsBiff_Legacy,

        // Other names of the members above
        BMP = WindowsBitmap,
        /// <summary>
        /// GIF maps to GIFGraphic89A only, so GIFGraphic87A has no short alias. Aliases add no
        /// values, and Enum.ToString on a shared value may return either name.
        /// </summary>
        GIF = GIFGraphic89A,
        JPEG = JPGGraphic,
        PDF = AdobePDF,
        Zip = ZipCompressed,
    }
#pragma warning restore 1591
}
