/*
 * Code-behind for a dialog that asks for the values of several variables on a single target. Each
 * regeneration pairs every variable with the first target and the default at the same position.
 * Pressing OK writes every entry's value back.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.DragAndDrop.VariableValues;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements;

namespace RENVETIX.ElsaTia.UI.Framework.DragAndDrop;
/// <summary>
/// Interaction logic for VariableValueMultipleVariablesDialog.xaml
/// </summary>
public partial class VariableValueMultipleVariablesDialog
{
    public VariableValueMultipleVariablesDialog()
    {
        InitializeComponent();
    }

    protected override void GenerateEntryHolders()
    {
        // Only the first target is used; with no targets, both the entries and the heading are
        // cleared.
        LinkableItem target = Targets?.FirstOrDefault();
        if (target == null)
        {
            EntryHolders = null;
            Heading = null;
            return;
        }

        // Materialised once so GetDefault can index it by position.
        var defaults = DefaultValues?.ToArray();

        // Defaults match variables by index, so three variables with two defaults give the third
        // variable a null default.
        EntryHolders = Variables?.Select((variable, idx) => EntryHolder.ForVarable(variable, target, GetDefault(defaults, idx))).ExceptNulls().ToArray();
        Heading = string.Format(UiStrings.VariableValueMultipleVariablesDialog__Please_enter_value〳Colon〵, target.DisplayName);
    }

    static VariableValueHolder GetDefault(VariableValueHolder[] defaults, int index)
    {
        // A missing defaults array or an index past its end yields null rather than throwing.
        if (defaults == null || index >= defaults.Length)
        {
            return null;
        }

        return defaults[index];
    }

    public override void ButtonPresssed(MessageResult result)
    {
        // Cancel, or having no entries, leaves every variable untouched.
        if (result == MessageResult.OK && EntryHolders != null)
        {
            foreach (EntryHolder entry in EntryHolders)
            {
                entry.SetVariableValue();
            }
        }
    }
}
