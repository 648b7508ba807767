namespace RENVETIX.ElsaTia.UI.Controls.Internals;

/// <summary>
/// Which icon the entries of a <see cref="StartItemListControl"/> show (see
/// <see cref="StartListItemControlIconLayoutConverter"/>).
/// </summary>
public enum IconsLayout
{
    /// <summary>The entry's own (primary) icon; the default.</summary>
    Small,

    /// <summary>The cloud icon.</summary>
    Cloud,

    /// <summary>The download icon.</summary>
    Download,

    /// <summary>The pin icon.</summary>
    Pin,
}
