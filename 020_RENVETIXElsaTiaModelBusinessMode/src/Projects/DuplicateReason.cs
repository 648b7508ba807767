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

        /// <summary>
        /// Same as <see cref="SaveAs"/>: a copy the user asked for; the password of the project is
        /// confirmed and stored again for the copy.
        /// </summary>
        Duplicate = SaveAs,

        /// <summary>
        /// Same as <see cref="SaveAs"/> (the copy made from the save-as dialog).
        /// </summary>
        SaveBackup = SaveAs,

        /// <summary>
        /// Same as <see cref="Backup"/>: a snapshot of the project under its own id and password.
        /// </summary>
        ProjectSnapshot = Backup,
    }
}
