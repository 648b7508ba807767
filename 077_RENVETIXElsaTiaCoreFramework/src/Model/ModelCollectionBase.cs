/*
 * A read-only, non-generic IList view over model contents that are resolved per transaction. The
 * members that read contents fetch the list for the ambient transaction through the abstract
 * GetListContents and delegate to it, and every member that would change the list throws
 * NotSupportedException. Derived classes call ContentsChanged after changing the contents, which
 * bumps a version counter. The nested Enumerator compares its captured version with that counter,
 * and derived classes supply enumeration through GetEnumeratorOverride.
 */
namespace RENVETIX.ElsaTia.CoreFramework.Model;

using System;
using System.Collections;
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.StringExtensions;

public abstract class ModelCollectionBase : TransactionalCollection, IList
{
    protected abstract IList GetListContents(Transaction transaction);

    /// <summary>
    /// Derived classes call this after each change so open enumerators fail instead of walking
    /// changed contents.
    /// </summary>
    protected void ContentsChanged()
    {
        this.Version++;
    }

    /// <summary>
    /// Compared against the copy each Enumerator holds.
    /// </summary>
    protected volatile int Version;

    /// <summary>
    /// Reads go through the ambient transaction, so two transactions may see different contents.
    /// </summary>
    protected IList GetListContents() => GetListContents(TransactionManager.AmbientTransaction);

    int IList.Add(object value)
    {
        throw new NotSupportedException();
    }

    void IList.Clear()
    {
        throw new NotSupportedException();
    }

    bool IList.Contains(object value) => this.GetListContents().Contains(value);

    int IList.IndexOf(object value) => this.GetListContents().IndexOf(value);

    void IList.Insert(int index, object value)
    {
        throw new NotSupportedException();
    }

    bool IList.IsFixedSize => false;

    bool IList.IsReadOnly => true;

    void IList.Remove(object value)
    {
        throw new NotSupportedException();
    }

    void IList.RemoveAt(int index)
    {
        throw new NotSupportedException();
    }

    object IList.this[int index]
    {
        get
        {
            return this.GetListContents()[index];
        }
        set
        {
            throw new NotSupportedException();
        }
    }

    void ICollection.CopyTo(Array array, int index) => this.GetListContents().CopyTo(array, index);

    int ICollection.Count => this.GetListContents().Count;

    bool ICollection.IsSynchronized => false;

    object ICollection.SyncRoot => this;

    IEnumerator IEnumerable.GetEnumerator() => GetEnumeratorOverride();

    protected abstract IEnumerator GetEnumeratorOverride();

    [Serializable]
    protected struct Enumerator<TItem> : IEnumerator<TItem>
    {
        /// <summary>
        /// Pass the client's current Version. For example, if it is 3 at creation, one
        /// ContentsChanged call makes it 4 and the next MoveNext throws.
        /// </summary>
        public Enumerator(ModelCollectionBase client, IEnumerator<TItem> items, int version)
        {
            Contract.RequiresNotNull(client, nameof(client));
            Contract.RequiresNotNull(items, nameof(items));

            this.Client = client;
            this.Items = items;
            this.Version = version;
        }

        private readonly ModelCollectionBase Client;
        private readonly IEnumerator<TItem> Items;
        private int Version;

        /// <summary>
        /// Disposal passes through to the wrapped enumerator.
        /// </summary>
        public void Dispose()
        {
            Items.Dispose();
        }

        public bool MoveNext()
        {
            if (this.Version != this.Client.Version)
                throw new InvalidOperationException(NlsNeutral("Collection was modified; enumeration operation may not execute."));

            return this.Items.MoveNext();
        }

        public TItem Current => this.Items.Current;

        object IEnumerator.Current => ((IEnumerator)this.Items).Current;

        /// <summary>
        /// Reset applies the same version check before rewinding the wrapped enumerator.
        /// </summary>
        public void Reset()
        {
            if (this.Version != this.Client.Version)
                throw new InvalidOperationException(NlsNeutral("Collection was modified; enumeration operation may not execute."));

            this.Items.Reset();
        }
    }
}
