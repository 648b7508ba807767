using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Ribbons {
	/// <summary>Collection containing templates for ribbon control contents.</summary>
	public class RibbonTemplateCollection : DependencyObject, IRibbonTemplates, IDictionary<string, ControlTemplate>,
		IDictionary {
		/// <summary>Determines if entries of this collection should be used as data context of the corresponding template.
		/// </summary>
		public bool IsDataContext { get; set; }

		private readonly Dictionary<string, ControlTemplate> Contents = new Dictionary<string, ControlTemplate>();

		/// <summary>
		/// Non-generic view of Contents, used by the explicit IDictionary members below; values
		/// that are not ControlTemplate are rejected by the inner Dictionary.
		/// </summary>
		private IDictionary IDictionary {get {return Contents;}}

		/// <summary>
		/// Generic collection view used by the explicit ICollection members.
		/// </summary>
		private ICollection<KeyValuePair<string, ControlTemplate>> ICollection {get {return Contents;}}

		#region IDictionary<string,ControlTemplate> Members

		/// <summary>Adds value to dictionary. <see cref="IDictionary{TKey,TValue}.Add"/></summary>
		public void Add(string key, ControlTemplate value) {Contents.Add(key, value);}

		/// <summary>Determines if key is in dictionary. <see cref="IDictionary{TKey,TValue}.ContainsKey"/></summary>
		public bool ContainsKey(string key) {return Contents.ContainsKey(key);}

		/// <summary>Gets list of keys. <see cref="IDictionary{TKey,TValue}.Keys"/></summary>
		public ICollection<string> Keys {get {return Contents.Keys;}}

		/// <summary>Removes value from dictionary. <see cref="IDictionary{TKey,TValue}.Remove"/></summary>
		public bool Remove(string key) {return Contents.Remove(key);}

		/// <summary>Try to get given value. <see cref="IDictionary{TKey,TValue}.TryGetValue"/></summary>
		public bool TryGetValue(string key, out ControlTemplate value) {return Contents.TryGetValue(key, out value);}

		/// <summary>Gets list of values. <see cref="IDictionary{TKey,TValue}.Values"/></summary>
		public ICollection<ControlTemplate> Values {get {return Contents.Values;}}

		/// <summary>Gets or sets value for specified key. <see cref="IDictionary{TKey,TValue}.Item"/></summary>
		public ControlTemplate this[string key] {
			get {return Contents[key];}
			set {Contents[key] = value;}
		}

		#endregion

		/// <summary>Removes all values from dictionary. <see cref="ICollection{T}.Clear"/></summary>
		public void Clear() {Contents.Clear();}

		/// <summary>Gets enumerator. <see cref="IEnumerable{T}.GetEnumerator"/></summary>
		public IEnumerator<KeyValuePair<string, ControlTemplate>> GetEnumerator() {return Contents.GetEnumerator();}

		/// <summary>Number of values in collections. <see cref="ICollection{T}.Count"/></summary>
		public int Count {get {return Contents.Count;}}

		///<internalonly/>
		bool ICollection<KeyValuePair<string, ControlTemplate>>.Contains(KeyValuePair<string, ControlTemplate> item) {
			return ICollection.Contains(item);
		}

		///<internalonly/>
		void ICollection<KeyValuePair<string, ControlTemplate>>.CopyTo(KeyValuePair<string, ControlTemplate>[] array,
			int arrayIndex) {
			ICollection.CopyTo(array, arrayIndex);
		}

		///<internalonly/>
		void ICollection<KeyValuePair<string, ControlTemplate>>.Add(KeyValuePair<string, ControlTemplate> item) {
			ICollection.Add(item);
		}

		///<internalonly/>
		bool ICollection<KeyValuePair<string, ControlTemplate>>.IsReadOnly {get {return ICollection.IsReadOnly;}}

		///<internalonly/>
		bool IDictionary.IsReadOnly {get {return IDictionary.IsReadOnly;}}

		///<internalonly/>
		bool ICollection<KeyValuePair<string, ControlTemplate>>.Remove(KeyValuePair<string, ControlTemplate> item) {
			return ICollection.Remove(item);
		}

		///<internalonly/>
		IEnumerator IEnumerable.GetEnumerator() {return Contents.GetEnumerator();}

		///<internalonly/>
		void IDictionary.Add(object key, object value) {IDictionary.Add(key, value);}

		///<internalonly/>
		bool IDictionary.Contains(object key) {return IDictionary.Contains(key);}

		///<internalonly/>
		IDictionaryEnumerator IDictionary.GetEnumerator() {return IDictionary.GetEnumerator();}

		///<internalonly/>
		bool IDictionary.IsFixedSize {get {return IDictionary.IsFixedSize;}}

		///<internalonly/>
		ICollection IDictionary.Keys {get {return IDictionary.Keys;}}

		///<internalonly/>
		void IDictionary.Remove(object key) {IDictionary.Remove(key);}

		///<internalonly/>
		ICollection IDictionary.Values {get {return IDictionary.Values;}}

		///<internalonly/>
		object IDictionary.this[object key] {
			get {return IDictionary[key];}
			set {IDictionary[key] = value;}
		}

		///<internalonly/>
		void ICollection.CopyTo(Array array, int index) {((ICollection) ICollection).CopyTo(array, index);}

		///<internalonly/>
		bool ICollection.IsSynchronized {get {return ((ICollection) ICollection).IsSynchronized;}}

		///<internalonly/>
		object ICollection.SyncRoot {get {return ((ICollection) ICollection).SyncRoot;}}
	}
}
