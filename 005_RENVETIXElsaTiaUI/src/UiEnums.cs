namespace RENVETIX.ElsaTia.UI
{
    /// <summary>
    /// Kind of access, used for example when describing IO failures.
    /// </summary>
    public enum AccessType
    {
        Read,
        Write,

        /// <summary>
        /// Reading a file to import it, or its data: same as <see cref="Read"/>.
        /// </summary>
        Import = Read,
        ReadData = Read,
        Reading = Read,
        WRITE = Write,
        Saving = Write,
    }


    /// <summary>
    /// Kinds of dialog the UI can show.
    /// </summary>
    public enum AtlasDialogType
    {
        Modal,
        NonModal,
        MessageBox,
        Task,
        Notification,
        Progress,
        ControlDefined,

        TaskDialog = Task,
        AtlasMessageBox = MessageBox,
        ContentDefined = ControlDefined
    }

    /// <summary>
    /// Side of the window used for auxiliary docking.
    /// </summary>
    public enum ContentArea
    {
        Left,
        Right,

        AuxiliaryDockRightEdge = Right,

        /// <summary>
        /// Names the copies of the browser and code tree services give to the area that
        /// OpenBrowserService docks into.
        /// </summary>
        Project = Left,
        Secondary = Left,
        Content = Left,
        Size11 = Left,

        /// <summary>
        /// The middle of the window (the debug inspectors); the framework docks any area other than
        /// Left on the right side.
        /// </summary>
        Center = 2
    }

    /// <summary>
    /// Upper or lower half within a docking side.
    /// </summary>
    public enum ContentLocation
    {
        Upper,
        Lower,
        Top = Upper,
        Bottom = Lower,

        /// <summary>
        /// Names the copies of the browser, code tree and quotation browser services give to the
        /// location that OpenBrowserService uses.
        /// </summary>
        Right = Upper,
        RightOrCenter = Upper,
        TakeAll = Upper,
        Auto = Upper
    }

    /// <summary>
    /// Which kind of content currently supplies cut, copy and paste.
    /// </summary>
    public enum CutCopyPasteProviderType
    {
        None,
        Control,
        Comment,
        Preview,
        Result,
        /// <summary>
        /// The view model of the clicked list provides the commands.
        /// </summary>
        ViewModel,
        /// <summary>
        /// The data context of the clicked visual provides the commands.
        /// </summary>
        VisualDataContext
    }

    /// <summary>
    /// OS follows the operating system's theme setting.
    /// </summary>
    public enum ColorThemeOption
    {
        Regular, Dark, OS, HighContrast,
        Light = Regular,
        System = OS,
        ElsaTiaLight = Regular,
        ElsaTiaDark = Dark,
        Default = Regular,
        DarkTheme = Dark,
        dark = Dark,
        HighContrastTheme = HighContrast,
        DarkBlue = Dark
    }

    /// <summary>
    /// The operating system's high contrast theme; None when no high contrast theme is on.
    /// </summary>
    public enum HighContrastOption
    {
        None, HC1, HC2, HCBlack, HCWhite,
        HC3 = HCBlack,
        HC4 = HCWhite,
        Default = None,
        Black = HCBlack,
        White = HCWhite,
        Light = HCWhite,

        /// <summary>
        /// The contrast theme names of newer Windows versions for the same theme files
        /// (hc1: Aquatic, hc2: Desert, hcblack: Dusk, hcwhite: Night sky).
        /// </summary>
        AquaticBlue = HC1,
        DesertGreen = HC2,
        DuskSepia = HCBlack,
        NightSkyPurple = HCWhite,

        /// <summary>
        /// Modes that mix bright and dark icons (black on white, white on black) and the two
        /// large-icon modes; the theme file reader reports none of them.
        /// </summary>
        BlackWhite = 5,
        WhiteBlack = 6,
        Jumbo = 7,
        Jumbo2 = 8
    }
}
