using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
    /// <summary>
    /// Values may be persisted; Code is 0.
    /// </summary>
    [InternalDoNotObfuscate]
    public enum TagType
    {
        Code = 0,
        Person,
        Location,

        /// <summary>
        /// Names callers use for a code.
        /// </summary>
        Normal = Code, Default = Code, Standard = Code, Generic = Code, FreeCode = Code, Tag = Code,

        /// <summary>
        /// Name callers use for a person tag.
        /// </summary>
        PersonGroup = Person,
    }
}
