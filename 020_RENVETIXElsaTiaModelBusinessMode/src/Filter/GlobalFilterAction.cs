namespace RENVETIX.ElsaTia.Model.BusinessModel.Filter
{
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.Filters;
    using RENVETIX.ElsaTia.Model.Query;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Abstract baseclass for <see cref="GlobalFilterAction"/>. 
    /// </summary>
    public abstract class GlobalFilterAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        #region Nested Types

        /// <summary>
        /// Enum for specification of quotation filter row.
        /// </summary>
        public enum QuotationFilterIndex
        {
            /// <summary>
            /// Identifies quotation filter of quotations referring to documents.
            /// </summary>
            Document,

            /// <summary>
            /// Identifies quotation filter of quotations tagged with codes.
            /// </summary>
            Code,

            /// <summary>
            /// Identifies quotation filter of quotations in single or multiple documents.
            /// </summary>
            SingleMultipleDocument
        }
        
        /// <summary>
        /// Simple operators to apply to the filter elements.
        /// </summary>
        public enum SimpleOperator
        {
            /// <summary>
            /// Specifies an intersection operator - equal to AND
            /// </summary>
            All,

            /// <summary>
            /// Specifies an union operator - equal to OR
            /// </summary>
            Any,

            /// <summary>Same as <see cref="All"/>.</summary>
            And = All,

            /// <summary>Same as <see cref="All"/>.</summary>
            AND = All,

            /// <summary>Same as <see cref="All"/>.</summary>
            Intersection = All,

            /// <summary>Same as <see cref="All"/> (the AND operator of group filters).</summary>
            Add = All,

            /// <summary>Same as <see cref="Any"/>.</summary>
            Or = Any,

            /// <summary>Same as <see cref="Any"/>.</summary>
            OR = Any,

            /// <summary>Same as <see cref="Any"/>.</summary>
            OrOperator = Any,

            /// <summary>Same as <see cref="Any"/>.</summary>
            Union = Any
        }
        
        #endregion


        #region Static Methods

        #region ConstructGlobalFilter

        /// <summary>
        /// Constructs a FilterCriterion containing AND/OR terms matching exactly the given set of ProjectLibraryObjects.
        /// </summary>
        /// <typeparam name="TU">1st template parameter - Type of returned library objects.</typeparam>
        /// <typeparam name="TV">2nd template parameter - Type of library objects used as parameter.</typeparam>
        /// <param name="projectLibraryObjects">List of library objects used to construct the filter.</param>
        /// <param name="resultEntityType">Entity type of the resulting filter.</param>
        /// <param name="op">Simple operator to construct.</param>
        /// <param name="singleItemHeading">Filter single item.</param>
        /// <param name="multipleAnyItemsHeading">Filter multiple items any.</param>
        /// <param name="multipleAllItemsHeading">Filter multiple items all.</param>
        /// <param name="hasFilterOptions"><see langword="true"/> if filter options are available; otherwise, <see langword="false"/>.</param>
        /// <returns>FilterCriterion combining all provided groups with a combined operator.</returns>
        public static FilterCriterion<TU> ConstructGlobalFilter<TU, TV>(
            IEnumerable<TV> projectLibraryObjects,
            EntityType resultEntityType,
            SimpleOperator op,
            UiString singleItemHeading,
            UiString multipleAnyItemsHeading,
            UiString multipleAllItemsHeading,
            bool hasFilterOptions = true) where TU: ProjectLibraryObject where TV: ProjectLibraryObject
        {
            
            // Set the requested operator according given parameter and keep alternative operator for nested filter
            SimpleOperator alternativeOperator;
            // Filters built from several items become either the intersection (All) or the union
            // (Any) of the items' element sets.
            Operator<TU> eAnyOrAll;
            FilterSetOperation eRequestedFilterSetOperation;
            // Any operator value outside the enum falls back to Any, the same as an explicit Any.
            switch (op)
            {
                case SimpleOperator.All:
                    // Documents must have all selected codes
                    eAnyOrAll = new IntersectionOperator<TU>();
                    eRequestedFilterSetOperation = FilterSetOperation.And;
                    // The opposite operator is stored so the nested filter can rebuild the same
                    // selection with All and Any swapped.
                    alternativeOperator = SimpleOperator.Any;
                    break;
                case SimpleOperator.Any:
                    // Documents must have at least one selected code
                    eAnyOrAll = new UnionOperator<TU>();
                    eRequestedFilterSetOperation = FilterSetOperation.Or;
                    alternativeOperator = SimpleOperator.All;
                    break;
                default:
                    // As default, show documents with at least one selected code (default Operator of document filter)
                    eAnyOrAll = new UnionOperator<TU>();
                    eRequestedFilterSetOperation = FilterSetOperation.Or;
                    alternativeOperator = SimpleOperator.All;
                    break;
            }
            
            // Construct and return filter
            if (!projectLibraryObjects.Any())
                // Nothing selected: Return 'no result'
                return new EmptySetCriterion<TU>( new EmptyTerm<TU>(), resultEntityType);

            // The source sequence is enumerated again by Any, Count, First, Select and the nested
            // filter. A lazy or changing sequence can therefore give a different count and items
            // at each step.
            if (projectLibraryObjects.Count() == 1)
            {
                // Filter for only one selected group -> link document directly
                ProjectLibraryObject pl = projectLibraryObjects.First();
                // A single item gets a SingleItemCriterion even when the operator is All or Any,
                // because with one set both give the same result.
                return new SingleItemCriterion<TU>(AtomicTerm<TU>.NewElementsTerm(pl), pl, resultEntityType, singleItemHeading);
            }

            // More than one group/memo/code selected...
            AtomicTerm<TU>[] aTerms = projectLibraryObjects.Select(g => AtomicTerm<TU>.NewElementsTerm(g)).ToArray();
            // With three groups and All, the term is G1 ∩ G2 ∩ G3; with Any, it is G1 ∪ G2 ∪ G3.
            Term<TU> term = new Term<TU>(eAnyOrAll, aTerms);

            // Construct new sub filter with alternative operator when user toggles the operator
            FilterCriterion<TU> NestedFilter()
            {
                // The nested filter does not pass hasFilterOptions, so the toggled filter always
                // uses the default of true, even when the outer call passed false.
                return ConstructGlobalFilter<TU, TV>(projectLibraryObjects, resultEntityType, alternativeOperator, singleItemHeading, multipleAnyItemsHeading, multipleAllItemsHeading);
            }

            // This criterion keeps the source sequence, so later changes to that collection can
            // show up in the criterion.
            return new MultipleItemsCriterion<TU>(
                term, 
                projectLibraryObjects,
                resultEntityType,
                eRequestedFilterSetOperation,
                multipleAnyItemsHeading,
                multipleAllItemsHeading,
                NestedFilter,
                hasFilterOptions,
                false
                );
        }
        #endregion

        #endregion

        #region Overrides

        /// <summary>
        /// Determines the behavior towards TransactionScope.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalFilterAction" /> class.
        /// </summary>
        /// <param name="session">Project session.</param>
        public GlobalFilterAction (ProjectSession session) : base (session)
        {
        }
    }
}
