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

        AuxiliaryDockRightEdge = Right
    }

    /// <summary>
    /// Upper or lower half within a docking side.
    /// </summary>
    public enum ContentLocation
    {
        Upper,
        Lower,
        Top = Upper,
        Bottom = Lower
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
        HighContrastTheme = HighContrast
    }

    public enum HighContrastOption
    {
        None, HC1, HC2, HCBlack, HCWhite,
        HC3 = HCBlack,
        HC4 = HCWhite
    }
}
