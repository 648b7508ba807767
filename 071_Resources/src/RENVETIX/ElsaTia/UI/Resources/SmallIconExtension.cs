/*
 * Shorthand for IconExtension at 16x16: each constructor passes Size.S16x16 with an icon name, a
 * binding that yields one, or no name.
 */
namespace RENVETIX.ElsaTia.UI.Resources
{
    using System.Windows.Data;

    public class SmallIconExtension : IconExtension
    {
        public SmallIconExtension()
            : base((string?)null, Size.S16x16)
        {
        }

        public SmallIconExtension(string name)
            : base(name, Size.S16x16)
        {
        }

        public SmallIconExtension(BindingBase binding)
            : base(binding, Size.S16x16)
        {
        }
    }
}
