using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.LibraryLocation
{
    /// <summary>
    /// Reported when the drive of a new library location has less free space than the library
    /// to copy needs.
    /// </summary>
    public class NotEnoughSpaceOnTargetValidationError : ValidationError
    {
        public NotEnoughSpaceOnTargetValidationError(string requiredSize, int sizeUnit, long availableSpace, long totalSpace)
        {
            RequiredSize = requiredSize;
            SizeUnit = sizeUnit;
            AvailableSpace = availableSpace;
            TotalSpace = totalSpace;
        }

        /// <summary>
        /// The size to copy, as text with its unit.
        /// </summary>
        public string RequiredSize { get; }

        /// <summary>
        /// The unit of <see cref="RequiredSize"/>: 0 bytes, 1 KB, 2 MB and so on.
        /// </summary>
        public int SizeUnit { get; }

        /// <summary>
        /// The free bytes of the target's drive.
        /// </summary>
        public long AvailableSpace { get; }

        /// <summary>
        /// The size of the target's drive in bytes.
        /// </summary>
        public long TotalSpace { get; }

        public override UiString DefaultErrorText => string.Format(RENVETIX.ElsaTia.I18N.I18N.UiStrings.NotEnoughValidationSpaceError__get_DefaultErrorText, RequiredSize).UiString();
    }
}
