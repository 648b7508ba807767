using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Migration
{
    /// <summary>
    /// Describes one item in a <see cref="ProjectMigrationPlan"/>.
    /// </summary>
    /// <remarks>
    /// A project migration item describes one step in a project migration.  It holds an <see cref="ActionDelegate"/> 
    /// that will be called to do the actual migration.  The <see cref="Heading"/> is used for logging and 
    /// progress display.  <see cref="MajorOrder"/> and <see cref="MinorOrder"/> can be used to control the order 
    /// in which different migration actions are executed.
    /// </remarks>
    public class ProjectMigrationItem : IComparable<ProjectMigrationItem>
    {
        /// <summary>
        /// Creates a new migration item.
        /// </summary>
        /// <param name="majorOrder">Order used to sort items.</param>
        /// <param name="minorOrder">Order used to sort items.</param>
        /// <param name="heading">Brief heading used in UI for this item.</param>
        /// <param name="action">Callback selector invoked when the read-write transaction is committed.</param>
        public ProjectMigrationItem(int majorOrder, int minorOrder, 
                                    UiString heading, ActionDelegate action)
        {
            // A null action is rejected at creation, so ExecutePlan can invoke Action without a
            // null check.
            Contract.RequiresNotNull(action, nameof(action));

            MajorOrder = majorOrder;
            MinorOrder = minorOrder;
            Heading = heading;
            Action = action;
        }

        /// <summary>
        /// Order of the migration in a list of migrations.  Items with lower major orders are run first.
        /// </summary>
        public int MajorOrder { get; }

        /// <summary>
        /// Order of the migration among migrations with the same <see cref="MajorOrder"/>.
        /// </summary>
        public int MinorOrder { get; }

        /// <summary>
        /// Brief heading used in UI for this item.
        /// </summary>
        public UiString Heading { get; }

        /// <summary>
        /// Delegate invoked to perform the actual migration.
        /// </summary>
        public ActionDelegate Action { get; }
        
        /// <summary>
        /// Delegate for invoking migration actions.
        /// </summary>
        public delegate void ActionDelegate(WorkUnit workUnit);

        /// <summary>
        /// Compares this migration item to another migration item.
        /// </summary>
        /// <param name="other">Other migration item to compare against.</param>
        /// <returns>
        /// -1, if this item should be sorted before the other item.<br/>
        /// 0, if this item should be sorted equal to the other item (neither is less than the other).<br/>
        /// 1, if this item should be sorted after the other item.
        /// </returns>
        public int CompareTo(ProjectMigrationItem other)
        {
            // A null item sorts before any non-null item.
            if (other == null)
            {
                return 1;
            }

            int cmp;
            // Major order decides first; for example (1,5) sorts before (2,0).
            cmp = MajorOrder.CompareTo(other.MajorOrder);
            if (cmp != 0) 
            {
                return cmp;
            }

            // The minor order only breaks ties between equal major orders; for example (1,0) sorts
            // before (1,3).
            cmp = MinorOrder.CompareTo(other.MinorOrder);
            if (cmp != 0)
            {
                return cmp;
            }

            // The heading is the final tie-breaker, which keeps the sort result stable when
            // several items share the default orders 0,0.
            cmp = Heading.CompareTo(other.Heading);
            return cmp;
        }

        /// <summary>
        /// Gets a string representation of this migration item.
        /// </summary>
        /// <returns>A string representing this migration item.</returns>
        public override string ToString()
        {
            // Only the heading text is appended, with a neutral (untranslated) separator.
            return base.ToString() + ": ".NlsNeutral() + (string)Heading;
        }
    }
}
