/*
 * Maps a fixed set of custom RichEdit command ids onto WPF list marker styles, and onto factories
 * that build the matching list command for this manager's control. Each factory turns its id into
 * a marker style and asks the list style model manager for the model of that style. It then picks
 * the numbered or bulleted command class from the model's IsKindOfNumberedList. GetRichEditCommand
 * runs the factory on every call, so each lookup yields a new command object rather than a cached
 * one.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Services;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands;

internal class CustomRichEditCommandManager
{
    /// <summary>
    /// Every custom id is this base plus a small offset: Remove is + 0, the Insert ids are + 1 to +
    /// 9 and the Toggle ids are + 11 to + 21.
    /// </summary>
    private const int CustomRichEditCommandIdBase = 1_000_000;

    // We need our own command ids to work around a limitation in the RichEdit design. See comment on usage.
    public static readonly RichEditCommandId RemoveListCommandId = new(CustomRichEditCommandIdBase);
    public static readonly RichEditCommandId InsertDiscListCommandId = new(CustomRichEditCommandIdBase + 1);
    public static readonly RichEditCommandId InsertCircleListCommandId = new(CustomRichEditCommandIdBase + 2);
    public static readonly RichEditCommandId InsertSquareListCommandId = new(CustomRichEditCommandIdBase + 3);
    public static readonly RichEditCommandId InsertBoxListCommandId = new(CustomRichEditCommandIdBase + 4);
    public static readonly RichEditCommandId InsertLowerRomanListCommandId = new(CustomRichEditCommandIdBase + 5);
    public static readonly RichEditCommandId InsertUpperRomanListCommandId = new(CustomRichEditCommandIdBase + 6);
    public static readonly RichEditCommandId InsertLowerLatinListCommandId = new(CustomRichEditCommandIdBase + 7);
    public static readonly RichEditCommandId InsertUpperLatinListCommandId = new(CustomRichEditCommandIdBase + 8);
    public static readonly RichEditCommandId InsertDecimalListCommandId = new(CustomRichEditCommandIdBase + 9);

    /// <summary>
    /// The Toggle ids reuse the same nine marker styles as the Insert ids but have their own id
    /// values, so one marker style can back both an insert and a toggle command.
    /// </summary>
    public static readonly RichEditCommandId ToggleDiscListCommandId = new(CustomRichEditCommandIdBase + 11);
    public static readonly RichEditCommandId ToggleCircleListCommandId = new(CustomRichEditCommandIdBase + 12);
    public static readonly RichEditCommandId ToggleSquareListCommandId = new(CustomRichEditCommandIdBase + 13);
    public static readonly RichEditCommandId ToggleBoxListCommandId = new(CustomRichEditCommandIdBase + 14);
    public static readonly RichEditCommandId ToggleLowerRomanListCommandId = new(CustomRichEditCommandIdBase + 15);
    public static readonly RichEditCommandId ToggleUpperRomanListCommandId = new(CustomRichEditCommandIdBase + 16);
    public static readonly RichEditCommandId ToggleLowerLatinListCommandId = new(CustomRichEditCommandIdBase + 17);
    public static readonly RichEditCommandId ToggleUpperLatinListCommandId = new(CustomRichEditCommandIdBase + 18);
    public static readonly RichEditCommandId ToggleDecimalListCommandId = new(CustomRichEditCommandIdBase + 19);
    /// <summary>
    /// The generic bullet and number toggles map to Disc and Decimal, so they ask the manager for
    /// the same style as the Disc and Decimal toggles.
    /// </summary>
    public static readonly RichEditCommandId ToggleBulletListCommandId = new(CustomRichEditCommandIdBase + 20);
    public static readonly RichEditCommandId ToggleNumberListCommandId = new(CustomRichEditCommandIdBase + 21);
    
    /// <summary>
    /// The keys must cover every id that a factory passes to GetTextMarkerStyle, because the
    /// indexer throws KeyNotFoundException for a missing key.
    /// </summary>
    private static readonly IReadOnlyDictionary<RichEditCommandId, System.Windows.TextMarkerStyle> TextMarkerStyles = new Dictionary<RichEditCommandId, System.Windows.TextMarkerStyle>
    {
        [RemoveListCommandId] = System.Windows.TextMarkerStyle.None,
        [InsertDiscListCommandId] = System.Windows.TextMarkerStyle.Disc,
        [InsertCircleListCommandId] = System.Windows.TextMarkerStyle.Circle,
        [InsertSquareListCommandId] = System.Windows.TextMarkerStyle.Square,
        [InsertBoxListCommandId] = System.Windows.TextMarkerStyle.Box,
        [InsertLowerRomanListCommandId] = System.Windows.TextMarkerStyle.LowerRoman,
        [InsertUpperRomanListCommandId] = System.Windows.TextMarkerStyle.UpperRoman,
        [InsertLowerLatinListCommandId] = System.Windows.TextMarkerStyle.LowerLatin,
        [InsertUpperLatinListCommandId] = System.Windows.TextMarkerStyle.UpperLatin,
        [InsertDecimalListCommandId] = System.Windows.TextMarkerStyle.Decimal,
        [ToggleDiscListCommandId] = System.Windows.TextMarkerStyle.Disc,
        [ToggleCircleListCommandId] = System.Windows.TextMarkerStyle.Circle,
        [ToggleSquareListCommandId] = System.Windows.TextMarkerStyle.Square,
        [ToggleBoxListCommandId] = System.Windows.TextMarkerStyle.Box,
        [ToggleLowerRomanListCommandId] = System.Windows.TextMarkerStyle.LowerRoman,
        [ToggleUpperRomanListCommandId] = System.Windows.TextMarkerStyle.UpperRoman,
        [ToggleLowerLatinListCommandId] = System.Windows.TextMarkerStyle.LowerLatin,
        [ToggleUpperLatinListCommandId] = System.Windows.TextMarkerStyle.UpperLatin,
        [ToggleDecimalListCommandId] = System.Windows.TextMarkerStyle.Decimal,
        [ToggleBulletListCommandId] = System.Windows.TextMarkerStyle.Disc,
        [ToggleNumberListCommandId] = System.Windows.TextMarkerStyle.Decimal,
    };

    public RichEditControl RichEdit { get; }
    private ListStyleModelManager ListStyleModelManager { get; }

    /// <summary>
    /// Both dependencies are stored without checks; every factory uses RichEdit for its command and
    /// the manager to turn a marker style into a list style model.
    /// </summary>
    public CustomRichEditCommandManager(RichEditControl richEdit, ListStyleModelManager listStyleModelManager)
    {
        RichEdit = richEdit;
        ListStyleModelManager = listStyleModelManager;
    }

    // DocumentCapabilitiesPolicy.CommandAllowed, ThreadSafeCommandRegistry.CreateCommand, RichEditCommandFactory.Create are not extensible/virtual methods.
    // TextMarkerStyle is an enum without an "other"-case.
    public System.Windows.TextMarkerStyle GetTextMarkerStyle(RichEditCommandId commandId) => TextMarkerStyles[commandId];

    /// <summary>
    /// Each entry takes the manager instance, so this static table can build commands bound to that
    /// instance's control and list style models. The ToggleNumberList entry passes the Decimal
    /// toggle id and therefore gets the Decimal marker style. It and the bullet toggle are the only
    /// entries that pass true for isCheckedIfMyListKind.
    /// </summary>
    private static readonly IReadOnlyDictionary<RichEditCommandId, Func<CustomRichEditCommandManager, RichEditCommand>> CommandFactories =
        new Dictionary<RichEditCommandId, Func<CustomRichEditCommandManager, RichEditCommand>>
        {
            [RemoveListCommandId] = manager => new CustomRemoveListCommand(manager.RichEdit),
            [InsertDiscListCommandId] = manager => manager.CreateInsertListCommand(InsertDiscListCommandId),
            [InsertCircleListCommandId] = manager => manager.CreateInsertListCommand(InsertCircleListCommandId),
            [InsertSquareListCommandId] = manager => manager.CreateInsertListCommand(InsertSquareListCommandId),
            [InsertBoxListCommandId] = manager => manager.CreateInsertListCommand(InsertBoxListCommandId),
            [InsertLowerRomanListCommandId] = manager => manager.CreateInsertListCommand(InsertLowerRomanListCommandId),
            [InsertUpperRomanListCommandId] = manager => manager.CreateInsertListCommand(InsertUpperRomanListCommandId),
            [InsertLowerLatinListCommandId] = manager => manager.CreateInsertListCommand(InsertLowerLatinListCommandId),
            [InsertUpperLatinListCommandId] = manager => manager.CreateInsertListCommand(InsertUpperLatinListCommandId),
            [InsertDecimalListCommandId] = manager => manager.CreateInsertListCommand(InsertDecimalListCommandId),
            [ToggleDiscListCommandId] = manager => manager.CreateToggleListCommand(ToggleDiscListCommandId),
            [ToggleCircleListCommandId] = manager => manager.CreateToggleListCommand(ToggleCircleListCommandId),
            [ToggleSquareListCommandId] = manager => manager.CreateToggleListCommand(ToggleSquareListCommandId),
            [ToggleBoxListCommandId] = manager => manager.CreateToggleListCommand(ToggleBoxListCommandId),
            [ToggleLowerRomanListCommandId] = manager => manager.CreateToggleListCommand(ToggleLowerRomanListCommandId),
            [ToggleUpperRomanListCommandId] = manager => manager.CreateToggleListCommand(ToggleUpperRomanListCommandId),
            [ToggleLowerLatinListCommandId] = manager => manager.CreateToggleListCommand(ToggleLowerLatinListCommandId),
            [ToggleUpperLatinListCommandId] = manager => manager.CreateToggleListCommand(ToggleUpperLatinListCommandId),
            [ToggleDecimalListCommandId] = manager => manager.CreateToggleListCommand(ToggleDecimalListCommandId),
            [ToggleBulletListCommandId] = manager => manager.CreateToggleListCommand(ToggleBulletListCommandId, true),
            [ToggleNumberListCommandId] = manager => manager.CreateToggleListCommand(ToggleDecimalListCommandId, true),
        };

    public CustomRichEditUICommand? CreateUICommand(RichEditCommandId newRichEditCommandId)
    {
        // GetRichEditCommand indexes the same table without a check and throws on unknown ids, so
        // this guard limits UI commands to ids the table can serve. Any other id gets null here.
        if (!IsRegistered(newRichEditCommandId)) return null;
        return new CustomRichEditUICommand(RichEdit, newRichEditCommandId);
    }

    /// <summary>
    /// Example: InsertDecimalListCommandId resolves to Decimal. If the resulting model reports a
    /// numbered kind, a CustomInsertSimpleListCommand is returned; otherwise a
    /// CustomInsertBulletListCommand is returned.
    /// </summary>
    private RichEditCommand CreateInsertListCommand(RichEditCommandId commandId)
    {
        var textMarkerStyle = GetTextMarkerStyle(commandId);
        var listStyleModel = ListStyleModelManager.GetListStyleModel(textMarkerStyle);
        if (listStyleModel.IsKindOfNumberedList)
        {
            return new CustomInsertSimpleListCommand(RichEdit, listStyleModel);
        }
        else
        {
            return new CustomInsertBulletListCommand(RichEdit, listStyleModel);
        }
    }

    /// <summary>
    /// Uses the same style and model resolution as CreateInsertListCommand, but builds toggle
    /// commands and forwards isCheckedIfMyListKind unchanged.
    /// </summary>
    private RichEditCommand CreateToggleListCommand(RichEditCommandId commandId, bool isCheckedIfMyListKind = false)
    {
        var textMarkerStyle = GetTextMarkerStyle(commandId);
        var listStyleModel = ListStyleModelManager.GetListStyleModel(textMarkerStyle);
        if (listStyleModel.IsKindOfNumberedList)
        {
            return new CustomToggleNumberedListCommand(RichEdit, listStyleModel, isCheckedIfMyListKind);
        }
        else
        {
            return new CustomToggleBulletedListCommand(RichEdit, listStyleModel, isCheckedIfMyListKind);
        }
    }

    // Re-invoked on Ribbon control re-initialization only, so no caching.
    internal bool IsRegistered(RichEditCommandId id) => CommandFactories.ContainsKey(id);

    // Re-invoked each time CommandBase.Execute() (via virtual CreateCommand) and CanExecuteCore()
    internal RichEditCommand GetRichEditCommand(RichEditCommandId id) => CommandFactories[id](this);
}
