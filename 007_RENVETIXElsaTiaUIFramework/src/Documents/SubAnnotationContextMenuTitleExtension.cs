/*
 * Builds a context menu title in XAML by combining a sub-annotation and its main text through a
 * multi-binding and a converter.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
    [MarkupExtensionReturnType(typeof(BindingExpression))]
    internal class SubAnnotationContextMenuTitleExtension : MarkupExtension
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var mb = new MultiBinding();

            mb.Converter = new SubAnnotationContextMenuTitleConverter();

            // The Self source is the ContextMenu that carries this value, and the path goes
            // through its PlacementTarget to the DocumentSubAnnotationItem.
            var b1 = new Binding
            {
                Path = new PropertyPath(I18NHelper.ExpressionPath<ContextMenu>(source => (source.PlacementTarget as DocumentSubAnnotationItem).SubAnnotation)),
                RelativeSource = RelativeSource.Self
            };

            mb.Bindings.Add(b1);

            // This binding is added second, so the converter receives MainText after
            // SubAnnotation.
            var b2 = new Binding()
            {
                Path = new PropertyPath(I18NHelper.ExpressionPath<ContextMenu>(source => (source.PlacementTarget as DocumentSubAnnotationItem).MainText)),
                RelativeSource = RelativeSource.Self
            };

            mb.Bindings.Add(b2);

            // Lets the MultiBinding resolve against the target property and returns its
            // expression.
            return mb.ProvideValue(serviceProvider);
        }
    }
}
