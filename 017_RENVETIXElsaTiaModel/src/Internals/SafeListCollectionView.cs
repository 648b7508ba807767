/*
 * A ListCollectionView that skips refreshing when it has no source collection. It wraps each
 * refresh in overridable before and after hooks, and also exposes the view as an
 * IReadOnlyList<object>.
 */
using System.Windows.Data;
using System.Collections;
using System.Collections.Generic;
using System;

namespace RENVETIX.ElsaTia.Model.Internals
{
    public class SafeListCollectionView : ListCollectionView, IReadOnlyList<Object>
    {
        public SafeListCollectionView(IList list) : base(list)
        { }

        protected override void RefreshOverride()
        {
            if (SourceCollection == null) { return; }
            // A subclass can veto a refresh by returning false; in that case AfterRefresh is not
            // called either.
            if (!BeforeRefresh()) { return; }
            try
            {
                base.RefreshOverride();
            }
            finally
            {
                // Runs even when the base refresh throws, but only after BeforeRefresh has allowed
                // the refresh.
                AfterRefresh();
            }
        }

        protected virtual bool BeforeRefresh() => true;
        protected virtual void AfterRefresh() { }


#region IReadOnlyList<Object>

        /// <summary>
        /// Indexes the view, so positions follow the view's current sort and filter rather than the
        /// source list.
        /// </summary>
        object IReadOnlyList<Object>.this[int index] => GetItemAt(index);
        IEnumerator<Object> IEnumerable<Object>.GetEnumerator() => new Enumerator(GetEnumerator());

        /// <summary>
        /// Adapts the non-generic view enumerator to IEnumerator&lt;object&gt;. Dispose does
        /// nothing, and Reset is forwarded to the inner enumerator.
        /// </summary>
        class Enumerator : IEnumerator<object>
        {
            private readonly IEnumerator InnerEnumerator;
            public Enumerator(IEnumerator innerEnumerator)
            {
                InnerEnumerator = innerEnumerator;
            }

            public object Current => InnerEnumerator.Current;
            public void Dispose() { }
            public bool MoveNext() => InnerEnumerator.MoveNext();
            public void Reset() => InnerEnumerator.Reset();
        }

#endregion
    }
}
