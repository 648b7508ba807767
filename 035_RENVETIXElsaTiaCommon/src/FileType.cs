namespace RENVETIX.ElsaTia.Common
{
#pragma warning disable 1591
    /// <summary>
    /// The members have implicit ordinal values, so inserting or reordering a member renumbers
    /// every member after it and breaks any stored or serialized numeric values.
    /// </summary>
    public enum FileType
    {
        AdobeEPS,
        AdobePDF,
        AdobeFlash,
        AdobePhotoshop,
        AINArchive,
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
        /// Icon and ICON differ only in case; both are separate valid members.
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
        /// Unknown is the last member, so its numeric value shifts whenever a member is added
        /// before it.
        /// </summary>
        Unknown,

        /// <summary>
        /// An Excel workbook in a compound document (BIFF records); follows Unknown so that no
        /// member before it is renumbered.
        /// </summary>
        MsBiff,

        /// <summary>
        /// Names callers use for the types above; the XHTML variants are HTML files.
        /// </summary>
        BMP = WindowsBitmap,
        GIF = GIFGraphic89A,
        JPEG = JPGGraphic,
        PDF = AdobePDF,
        Zip = PKZIPCompressed,
        HtmlFile = HyperTextMarkupLanguage1,
        StrictXhtml = HyperTextMarkupLanguage1,
        TransitionalXhtml = HyperTextMarkupLanguage1,
        FrameXhtml = HyperTextMarkupLanguage1,
        MsBiff_Legacy = MicrosoftExcelV4,
    }
#pragma warning restore 1591
}
