/*
 * Combines any number of object predicates into one Filter that passes an object only when every
 * added predicate accepts it. The Filter delegate is created once in the constructor, so anyone
 * holding it sees later AddFilter and RemoveFilter calls.
 */
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    public class GroupFilter
    {
        private List<Predicate<object>> _filters;

        public Predicate<object> Filter { get; }

        public GroupFilter()
        {
            _filters = new List<Predicate<object>>();
            Filter = InternalFilter;
        }

        /// <summary>
        /// Stops at the first predicate that rejects the object; with no predicates, every object
        /// passes.
        /// </summary>
        private bool InternalFilter(object o)
        {
            foreach (Predicate<object> c in _filters)
            {
                if (!c(o))
                {
                    return false;
                }
            }
            return true;
        }

        public void AddFilter(Predicate<object> filter)
        {
            _filters.Add(filter);
        }

        public void RemoveFilter(Predicate<object> filter)
        {
            if (_filters.Contains(filter))
            {
                _filters.Remove(filter);
            }
        }
    }
}
