namespace RENVETIX.ElsaTia.UI.Resources
{
    public enum Size
    {
        /// <summary>
        /// Custom has no fixed pixel size and maps to 0x0.
        /// </summary>
        Custom,
        S16x16,
        S24x24,
        S32x32,
        S48x48,
        S64x64,
        S128x128,
        S256x256,
        /// <summary>
        /// 20x20, the size of the wide welcome-page and dialog title icons; added after the other
        /// sizes so that their values stay as they are.
        /// </summary>
        S20x20,
        /// <summary>
        /// The same sizes under the names that most callers use.
        /// </summary>
        Size16 = S16x16,
        Size32 = S32x32,
        Size48 = S48x48,
        /// <summary>
        /// Small and large as in toolbar icons (16x16 and 32x32); the default is the standard
        /// 16x16 icon size that most callers ask for.
        /// </summary>
        Small = S16x16,
        Large = S32x32,
        Default = S16x16,
        /// <summary>
        /// Further names for the same sizes: medium lies between small and large, extra large is
        /// the next size after large.
        /// </summary>
        Icon16 = S16x16,
        Normal16 = S16x16,
        Px16 = S16x16,
        _16 = S16x16,
        _16x16 = S16x16,
        Medium = S24x24,
        _32 = S32x32,
        Size48X48 = S48x48,
        XLarge = S48x48,
        /// <summary>
        /// The standard menu icon size, and the names that callers give the 20x20 size.
        /// </summary>
        Standard = S16x16,
        size_20 = S20x20,
        ExtraSmall20X20 = S20x20,
    }

    internal interface IIconDefinition
    {
        Size Size { get; }

        string? Name { get; }

        System.Windows.Data.BindingBase? Binding { get; }
    }
}
