/*
 * Pairs a WPF list marker style with the index of the abstract numbering list created for it in
 * the document model. EstablishOn adds such a list for a bullet or number style and wraps the
 * returned index. The other static methods only forward level descriptions, or a display string
 * and its formatting, to CustomNumberingListHelper and return no model.
 */
using System.Collections.Generic;
using System.Windows;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands;

internal class ListStyleModel
{
    public AbstractNumberingListIndex AbstractNumberingListIndex { get; }
    public System.Windows.TextMarkerStyle ListStyle { get; }
    /// <summary>
    /// Derived from the style on every read, so it cannot drift from ListStyle; the command manager
    /// uses it to choose between numbered and bulleted command classes.
    /// </summary>
    public bool IsKindOfNumberedList => ListStyle.IsNumberStyle();

    public ListStyleModel(AbstractNumberingListIndex abstractNumberingListIndex, System.Windows.TextMarkerStyle listStyle)
    {
        AbstractNumberingListIndex = abstractNumberingListIndex;
        ListStyle = listStyle;
    }

    /// <summary>
    /// Returns null and adds nothing to the document for any style that is neither a bullet nor a
    /// number style. The start value, default 1, is passed to the helper unchanged.
    /// </summary>
    internal static ListStyleModel? EstablishOn(AtlasDocumentModel documentModel,
        System.Windows.TextMarkerStyle listStyle, int start = 1)
    {
        var isBulletList = listStyle.IsBulletStyle();
        var isNumberedList = listStyle.IsNumberStyle();
        if (!isBulletList && !isNumberedList) return null; // NOT SUPPORTED

        return new ListStyleModel(CustomNumberingListHelper.AddNumberingList(documentModel, listStyle, start), listStyle);
    }

    internal static void EstablishCustomOrderedListOnDocumentModel(AtlasDocumentModel documentModel, IReadOnlyCollection<IOrderedListLevelDescription> levels)
    {
        CustomNumberingListHelper.AddCustomOrderedList(documentModel, levels);
    }
        
    internal static void EstablishCustomUnorderedListOnDocumentModel(AtlasDocumentModel documentModel, IReadOnlyCollection<IUnorderedListLevelDescription> levels)
    {
        CustomNumberingListHelper.AddCustomUnorderedList(documentModel, levels);
    }

    internal static void EstablishCustomUnorderedListOnDocumentModel(AtlasDocumentModel documentModel, string displayString, char separator, CharacterFormattingBase characterFormatting, int firstLineIndent)
    {
        CustomNumberingListHelper.AddCustomUnorderedList(documentModel, displayString, separator, characterFormatting, firstLineIndent);
    }

    public override string ToString() => $"{GetType().Name}: {ListStyle} = #{AbstractNumberingListIndex}";
}
