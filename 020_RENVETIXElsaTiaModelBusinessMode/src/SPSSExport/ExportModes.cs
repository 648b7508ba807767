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
    }
}
