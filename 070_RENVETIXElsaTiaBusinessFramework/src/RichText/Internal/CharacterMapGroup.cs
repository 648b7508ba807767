/*
 * Holds one run of consecutive characters that are either all mapped or all unmapped; the
 * bullet-mapping code starts a new group whenever that flag changes and fills it through Add.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;

internal class CharacterMapGroup
{
    [NotNull, ItemNotNull]
    private readonly List<char> _Chars = [];

    public CharacterMapGroup(bool isMapped)
    {
        IsMapped = isMapped;
    }

    public bool IsMapped { get; private set; }

    [NotNull, ItemNotNull]
    public IReadOnlyCollection<char> Chars => _Chars;

    public void Add(char ch)
    {
        _Chars.Add(ch);
    }
}
