/*
 * Checks every data-bound property on an element and on all its visual descendants against the
 * validation rules attached to each binding, and marks failing bindings invalid so the usual error
 * display appears. The result is true only when no rule failed anywhere in the subtree.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Media;

    public static class BindingValidator
    {
        public static bool IsValid(DependencyObject parent)
        {
            // Not short-circuited: a failure is recorded here but the walk goes on, so every
            // failing binding in the tree gets marked, not just the first one.
            var validationSucceeded = true;
            var localValueEnumerator = parent.GetLocalValueEnumerator();
            while (localValueEnumerator.MoveNext())
            {
                LocalValueEntry localValueEntry = localValueEnumerator.Current;
                if (!BindingOperations.IsDataBound(parent, localValueEntry.Property))
                {
                    continue;
                }

                Binding binding = BindingOperations.GetBinding(parent, localValueEntry.Property);
                foreach (var rule in binding.ValidationRules)
                {
                    // The rule sees the element's current property value, not the source value,
                    // and the culture is passed as null.
                    ValidationResult validationResult = rule.Validate(parent.GetValue(localValueEntry.Property), null);
                    if (!validationResult.IsValid)
                    {
                        BindingExpression expression = BindingOperations.GetBindingExpression(parent, localValueEntry.Property);
                        Validation.MarkInvalid(expression, new ValidationError(rule, expression, validationResult.ErrorContent, null));

                        validationSucceeded = false;
                    }
                }
            }

            for (var i = 0; i != VisualTreeHelper.GetChildrenCount(parent); ++i)
            {
                if (!IsValid(VisualTreeHelper.GetChild(parent, i)))
                {
                    validationSucceeded = false;
                }
            }

            return validationSucceeded;
        }
    }
}
