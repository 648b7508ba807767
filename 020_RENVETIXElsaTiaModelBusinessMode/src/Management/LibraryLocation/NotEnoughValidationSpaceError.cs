using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.LibraryLocation
{
    /// <summary>
    /// Reported when a drive has less free space than a library copy needs.
    /// </summary>
    public class NotEnoughValidationSpaceError : ValidationError
    {
        public NotEnoughValidationSpaceError(string drive, long requiredSpace)
        {
            Drive = drive;
            RequiredSpace = requiredSpace;
        }

        /// <summary>
        /// The drive (root directory) that lacks the space.
        /// </summary>
        public string Drive { get; }

        /// <summary>
        /// The space needed, in bytes.
        /// </summary>
        public long RequiredSpace { get; }

        public override UiString DefaultErrorText => string.Format(RENVETIX.ElsaTia.I18N.I18N.UiStrings.NotEnoughValidationSpaceError__get_DefaultErrorText, Drive).UiString();
    }
}
