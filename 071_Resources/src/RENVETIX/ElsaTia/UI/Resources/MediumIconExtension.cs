/*
 * Shorthand for IconExtension at 24x24: each constructor passes Size.S24x24 with an icon name, a
 * binding that yields one, or no name.
 */
namespace RENVETIX.ElsaTia.UI.Resources
{
    using System.Windows.Data;

    public class MediumIconExtension : IconExtension
    {
        public MediumIconExtension()
            : base((string?)null, Size.S24x24)
        {
        }

        public MediumIconExtension(string name)
            : base(name, Size.S24x24)
        {
        }

        public MediumIconExtension(BindingBase binding)
            : base(binding, Size.S24x24)
        {
        }
    }
}
