namespace RENVETIX.ElsaTia.Model.BusinessModel.SPSSExport
{
    [ValueObject]
    public enum ExportModes
    {
        Editor,

        File,

        /// <summary>
        /// FileAndRun is a separate value, not a flag combined with File.
        /// </summary>
        FileAndRun,

        /// <summary>
        /// Names of the export dialog's choices: shown in the editor only (no file), written to a
        /// file, written to a file and run.
        /// </summary>
        ExportNone = Editor,
        ExportCopy = File,
        ExportMove = FileAndRun,
    }
}
