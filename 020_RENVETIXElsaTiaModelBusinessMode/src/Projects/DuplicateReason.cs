namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    [ValueObject]
    public enum DuplicateReason
    {
        /// <summary>
        /// SaveAs is zero and therefore the default value.
        /// </summary>
        SaveAs,

        Backup,
    }
}
