/*
 * Keeps a string-keyed map of ControlTemplate objects and exposes it through both a typed API and
 * the non-generic IDictionary interface. Every member forwards to one private Dictionary, so the
 * typed methods and the IDictionary view always see the same entries. Merge copies another
 * collection's pairs in with Add. The explicit IDictionary and ICollection members reach the
 * dictionary's own non-generic implementation through private casting properties.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI
{
   public class TemplateCollection : DependencyObject, IDictionary
   {
      /// <summary>
      /// Single backing store; no member keeps any other state, so a change made through one
      /// interface view is visible through all the others.
      /// </summary>
      protected readonly Dictionary<string, ControlTemplate> Contents = new Dictionary<string, ControlTemplate>();
      public void Clear()
      {
         Contents.Clear();
      }

      /// <summary>
      /// Entries go in with Add, so a key already present throws ArgumentException and the pairs
      /// copied before it stay in place; a null collection fails when it is enumerated.
      /// </summary>
      public void Merge(TemplateCollection collection)
      {
         foreach (var pair in collection)
         {
            Contents.Add(pair.Key, pair.Value);
         }
      }

      /// <summary>
      /// Casting views used by the explicit interface members, so non-generic calls get the
      /// dictionary's own type checks; for example, adding a non-string key or a
      /// non-ControlTemplate value throws ArgumentException.
      /// </summary>
      private IDictionary IDictionary => Contents;

      private ICollection<KeyValuePair<string, ControlTemplate>> ICollection => Contents;

      #region IDictionary 成员

      /// <summary>
      /// The getter throws KeyNotFoundException for a missing key, while the setter adds a new
      /// entry or replaces an existing one without error.
      /// </summary>
      public ControlTemplate this[string key]
      {
         get
         {
            return Contents[key];
         }
         set
         {
            Contents[key] = value;
         }
      }

      public void Add(string key, ControlTemplate value)
      {
         Contents.Add(key, value);
      }

      public bool ContainsKey(string key)
      {
         return Contents.ContainsKey(key);
      }

      public ICollection<string> Keys => Contents.Keys;

      public bool Remove(string key)
      {
         return Contents.Remove(key);
      }

      public bool TryGetValue(string key, out ControlTemplate value)
      {
         return Contents.TryGetValue(key, out value);
      }

      public ICollection<ControlTemplate> Values => Contents.Values;
      #endregion

      #region IEnumerable<KeyValuePair<string,ControlTemplate>> 成员

      public IEnumerator<KeyValuePair<string, ControlTemplate>> GetEnumerator()
      {
         return Contents.GetEnumerator();
      }

      #endregion

      #region ICollection<KeyValuePair<string,ControlTemplate>> 成员

      public int Count => Contents.Count;

      bool IDictionary.IsReadOnly => IDictionary.IsReadOnly;

      #endregion

      #region IEnumerable 成员

      IEnumerator IEnumerable.GetEnumerator()
      {
         return Contents.GetEnumerator();
      }

      #endregion

      #region IDictionary 成员

      void IDictionary.Add(object key, object value)
      {
         IDictionary.Add(key, value);
      }

      bool IDictionary.Contains(object key)
      {
         return IDictionary.Contains(key);
      }

      IDictionaryEnumerator IDictionary.GetEnumerator()
      {
         return IDictionary.GetEnumerator();
      }

      bool IDictionary.IsFixedSize => IDictionary.IsFixedSize;

      ICollection IDictionary.Keys => IDictionary.Keys;

      void IDictionary.Remove(object key)
      {
         IDictionary.Remove(key);
      }

      ICollection IDictionary.Values => IDictionary.Values;

      object IDictionary.this[object key]
      {
         get
         {
            return IDictionary[key];
         }
         set
         {
            IDictionary[key] = value;
         }
      }
      #endregion

      #region ICollection 成员

      void ICollection.CopyTo(System.Array array, int index)
      {
         ((ICollection)ICollection).CopyTo(array, index);
      }

      bool ICollection.IsSynchronized => ((ICollection)ICollection).IsSynchronized;

      object ICollection.SyncRoot => ((ICollection)ICollection).SyncRoot;

      #endregion
   }
}
