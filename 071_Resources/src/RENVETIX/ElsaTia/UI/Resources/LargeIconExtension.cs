/*
 * Shorthand for IconExtension at 32x32: each constructor passes Size.S32x32 with an icon name, a
 * binding that yields one, or no name.
 */
namespace RENVETIX.ElsaTia.UI.Resources
{
    using System.Windows.Data;

    public class LargeIconExtension : IconExtension
    {
        public LargeIconExtension()
            : base((string?)null, Size.S32x32)
        {
        }

        public LargeIconExtension(string name)
            : base(name, Size.S32x32)
        {
        }

        public LargeIconExtension(BindingBase binding)
            : base(binding, Size.S32x32)
        {
        }
    }
}
