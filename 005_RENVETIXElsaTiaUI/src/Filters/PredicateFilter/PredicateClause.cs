using System.ComponentModel;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    /// <summary>
    /// Base class for clauses in a predicate filter
    /// </summary>
    public abstract class PredicateClause : INotifyPropertyChanged
    {
        private PredicateGroupClause _parent;

        /// <summary>
        /// Whether or not the clause is complete enough to contribute to the result
        /// </summary>
        public abstract bool IsComplete
        {
            get;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The containing group (or null for the root)
        /// </summary>
        public PredicateGroupClause Parent
        {
            get { return _parent; }
            internal set
            {
                // Setting the same parent again raises nothing, so re-adding a clause to its own
                // group does not make Depth notify.
                if (ReferenceEquals(_parent, value))
                    return;

                _parent = value;
                OnPropertyChanged(nameof(Parent));
                // Depth is computed from the parent chain, so it changes whenever Parent does and
                // is reported alongside it.
                OnPropertyChanged(nameof(Depth));
            }
        }

        /// <summary>
        /// The number of groups containing this clause
        /// </summary>
        public int Depth
        {
            get
            {
                // Counts the groups above this clause: the root gives 0 and a child of the root
                // gives 1. The walk is repeated on every read.
                int depth = 0;
                for (PredicateGroupClause parent = _parent; parent != null; parent = parent.Parent)
                    ++depth;

                return depth;
            }
        }

        /// <summary>
        /// A place for host applications to attach their own metadata to an arbitrary clause
        /// </summary>
        public object Tag
        {
            get; set;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
