/*
 * Picks the WPF data template for a query term by its operator type, choosing from twelve template
 * properties, one per operator handled.
 */
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Views
{
    /// <summary>
    /// Returns a DataTemplate depending on the value of the operator type. 
    /// </summary>
    public class TermTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Each property is returned as is, so any left unset yields a null template for its
        /// operator.
        /// </summary>
        public DataTemplate UnionTemplate { get; set; }
        public DataTemplate IntersectionTemplate { get; set; }
        public DataTemplate SymmetricDifferenceTemplate { get; set; }
        public DataTemplate DifferenceTemplate { get; set; }
        public DataTemplate ComplementTemplate { get; set; }
        public DataTemplate WithinTemplate { get; set; }
        public DataTemplate EnclosesTemplate { get; set; }
        public DataTemplate OverlapsTemplate { get; set; }
        public DataTemplate OverlappedByTemplate { get; set; }
        public DataTemplate FollowsTemplate { get; set; }
        public DataTemplate PrecedesTemplate { get; set; }
        public DataTemplate CooccurTemplate { get; set; }

        /// <summary>
        /// Returns null when the container is not a FrameworkElement, when the item does not
        /// implement ITermComponentType, or when its operator is not handled below.
        /// </summary>
        public override DataTemplate SelectTemplate( object item, DependencyObject container )
        {
            // not using a FrameworkElement as container? return null
            if( container is not FrameworkElement ) {
                return null;
            }

            if( item is not ITermComponentType objectAsType ) {
                return null;
            }

            // Example: an item whose OperatorType is Within receives WithinTemplate, and Cooccur
            // receives CooccurTemplate.
            switch( objectAsType.OperatorType ) {
                case Model.Query.QueryTermType.Union:
                    return this.UnionTemplate;
                case Model.Query.QueryTermType.Intersection:
                    return this.IntersectionTemplate;
                case Model.Query.QueryTermType.SymmetricDifference:
                    return this.SymmetricDifferenceTemplate;
                case Model.Query.QueryTermType.Difference:
                    return this.DifferenceTemplate;
                case Model.Query.QueryTermType.Complement:
                    return this.ComplementTemplate;
                case Model.Query.QueryTermType.Within:
                    return this.WithinTemplate;
                case Model.Query.QueryTermType.Encloses:
                    return this.EnclosesTemplate;
                case Model.Query.QueryTermType.Overlaps:
                    return this.OverlapsTemplate;
                case Model.Query.QueryTermType.OverlappedBy:
                    return this.OverlappedByTemplate;
                case Model.Query.QueryTermType.Follows:
                    return this.FollowsTemplate;
                case Model.Query.QueryTermType.Precedes:
                    return this.PrecedesTemplate;
                case Model.Query.QueryTermType.Cooccur:
                    return this.CooccurTemplate;
            }

            // Reached only for an operator type that none of the cases above matches.
            return null;
        }
    }
}
