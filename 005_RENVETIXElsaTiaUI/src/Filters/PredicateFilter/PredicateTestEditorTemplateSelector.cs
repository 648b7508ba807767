using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    // Picks an operand editor for a test clause from the kind of answer its test gives; the caller wires each template for the kinds it uses.
    public sealed class PredicateTestEditorTemplateSelector : DataTemplateSelector
    {
        public DataTemplate SetMembershipTemplate { get; set; }

        public DataTemplate TextTemplate { get; set; }

        public DataTemplate PresenceTemplate { get; set; }

        public DataTemplate NumberTemplate { get; set; }

        public DataTemplate ChosenOrTypedTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Takes either a bare clause or a row wrapping one; any other item gets the presence
            // editor.
            var clause = item as PredicateTestClause ?? (item as PredicateFilterRow)?.Clause as PredicateTestClause;
            if (clause?.Test is null)
            {
                return PresenceTemplate;
            }

            // An operator that takes no parameter shows the presence editor whatever kind its test
            // has.
            if (clause.Operator is { HasOperand: false })
            {
                return PresenceTemplate;
            }

            // An operator that fixes its operand kind overrides the test's own.
            var kind = clause.Operator?.OperandKind ?? clause.Test.Kind;

            return kind switch
            {
                PredicateTestKind.SetMembership => SetMembershipTemplate,
                PredicateTestKind.Text => TextTemplate,
                PredicateTestKind.Number => NumberTemplate,
                PredicateTestKind.ChosenOrTyped => ChosenOrTypedTemplate ?? SetMembershipTemplate,
                _ => PresenceTemplate
            };
        }
    }
}
