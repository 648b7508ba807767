/*
 * Extends the Fluent ribbon with two attached properties: a float MergeIndex for placing tab
 * items, which defaults to 0, and a string array TabItemNames for contextual tab groups, which
 * defaults to null. Both properties are registered in the static constructor. That constructor
 * runs before any of the static accessors can read the property fields.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model;
using System.Runtime.CompilerServices;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Ribbons
{
    public class Ribbon : Fluent.Ribbon
    {
        #region Static Ctor + Properties

        /// <summary>
        /// An attached property that could be used to place tab item
        /// into a specified position of the ribbon
        /// </summary>
        public static readonly DependencyProperty MergeIndexProperty;

        static Ribbon()
        {
            // Registered as attached with Ribbon as owner, so any DependencyObject can carry the
            // value. The default has to be the float literal 0.0f because the property type is
            // float.
            MergeIndexProperty = DependencyProperty.RegisterAttached(
                "MergeIndex".NlsNeutral(),
                typeof (float),
                typeof (Ribbon),
                new PropertyMetadata(0.0f)
                );
            TabItemNamesProperty = DependencyProperty.RegisterAttached(
                "TabItemNames".NlsNeutral(),
                typeof(string[]),
                typeof(Ribbon),
                new PropertyMetadata(null)
                );
        }

        /// <summary>
        /// Gets MergeIndex property
        /// </summary>
        public static float GetMergeIndex(DependencyObject obj)
        {
            Contract.RequiresNotNull(obj, nameof(obj));
            return (float) obj.GetValue(MergeIndexProperty);
        }
        /// <summary>
        /// Sets MergeIndex property
        /// </summary>
        public static void SetMergeIndex(DependencyObject obj, float value)
        {
            Contract.RequiresNotNull(obj, nameof(obj));
            obj.SetValue(MergeIndexProperty, value);
        }

        #endregion

        #region TabItemNames attached property
        /// <summary>
        /// The tab item that contains all of these RibbonGroup items
        /// </summary>
        public static readonly DependencyProperty TabItemNamesProperty;
        
        /// <summary>
        /// Returns null when no names have been set, because the registered default is null.
        /// </summary>
        public static string[] GetTabItemNames( Fluent.RibbonContextualTabGroup obj )
        {
            Contract.RequiresNotNull(obj, nameof(obj));
            return (string[]) obj.GetValue(TabItemNamesProperty);
        }

        /// <summary>
        /// Because the parameter is params, a caller can write SetTabItemNames(group, "A", "B") and
        /// the names arrive as one array.
        /// </summary>
        public static void SetTabItemNames( Fluent.RibbonContextualTabGroup obj, params string[] value )
        {
            Contract.RequiresNotNull(obj, nameof(obj));
            obj.SetValue(TabItemNamesProperty, value);
        }
        #endregion
    }
}
