namespace RENVETIX.ElsaTia.Model.CoreModel
{
    /// <summary>
    /// Kind of working copy to open.
    /// </summary>
    public enum WorkCopyType
    {
        Default,
        Recover,
        OldVersion,
    }
}
