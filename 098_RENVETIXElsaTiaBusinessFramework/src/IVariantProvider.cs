using System;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls
{
    /// <summary>
    /// A command argument that supplies its own native VARIANT; ExecuteCommand hands the VARIANT
    /// back through ReleaseVariant instead of freeing it.
    /// </summary>
    public interface IVariantProvider
    {
        /// <summary>
        /// Returns a pointer to the native VARIANT of this argument.
        /// </summary>
        IntPtr GetVariant();

        /// <summary>
        /// Releases the VARIANT that GetVariant returned.
        /// </summary>
        void ReleaseVariant(IntPtr variant);
    }
}
