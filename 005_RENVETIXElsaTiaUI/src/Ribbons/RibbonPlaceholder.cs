using System;
using System.Windows;
using System.Windows.Controls;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Ribbons {
	/// <summary>Base of ribbon items provided as placeholders.</summary>
	public abstract class RibbonPlaceholder : DependencyObject {
		/// <summary>Identifies the <see cref="T:RENVETIX.ElsaTia.UI.Ribbons.RibbonPlaceholder.Name"/> dependency property.</summary>
		public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name", typeof(string),
			typeof(RibbonPlaceholder), new PropertyMetadata(null));

		/// <summary>Identifies the <see cref="T:RENVETIX.ElsaTia.UI.Ribbons.RibbonPlaceholder.NamePrefix"/> dependency property.
		///  </summary>
		public static readonly DependencyProperty NamePrefixProperty = DependencyProperty.Register("NamePrefix",
			typeof(string), typeof(RibbonPlaceholder), new PropertyMetadata(null));

		/// <summary>Identifies the <see cref="T:RENVETIX.ElsaTia.UI.Ribbons.RibbonPlaceholder.NamePostfix"/> dependency property.
		///  </summary>
		public static readonly DependencyProperty NamePostfixProperty = DependencyProperty.Register("NamePostfix",
			typeof(string), typeof(RibbonPlaceholder), new PropertyMetadata(null));

		/// <summary>Identifies the <see cref="T:RENVETIX.ElsaTia.UI.Ribbons.RibbonPlaceholder.ResourceName"/> dependency
		/// property.</summary>
		public static readonly DependencyProperty ResourceNameProperty = DependencyProperty.Register("ResourceName",
			typeof(string), typeof(RibbonPlaceholder), new PropertyMetadata(null));

		/// <summary>Identifies the <see cref="T:RENVETIX.ElsaTia.UI.Ribbons.RibbonPlaceholder.MergeIndex"/> dependency property.
		///  </summary>
		public static readonly DependencyProperty MergeIndexProperty = DependencyProperty.Register("MergeIndex", typeof(float?),
			typeof(RibbonPlaceholder), new PropertyMetadata(null));

		/// <summary>Identifies the <see cref="T:RENVETIX.ElsaTia.UI.Ribbons.RibbonPlaceholder.Header"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(UiString),
			typeof(RibbonPlaceholder), new PropertyMetadata(UiString.Null));

		/// <summary>Identifies the <see cref="T:RENVETIX.ElsaTia.UI.Ribbons.RibbonPlaceholder.ToolTip"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ToolTipProperty = DependencyProperty.Register("ToolTip", typeof(object),
			typeof(RibbonPlaceholder), new PropertyMetadata(null));

		/// <summary>Identifies the <see cref="T:RENVETIX.ElsaTia.UI.Ribbons.RibbonPlaceholder.SetDataContext"/> dependency
		/// property.</summary>
		public static readonly DependencyProperty SetDataContextProperty = DependencyProperty.Register("SetDataContext",
			typeof(bool), typeof(RibbonPlaceholder), new PropertyMetadata(true));

		/// <summary>Name of the placeholder.</summary>
		public string Name {
			get {return (string) GetValue(NameProperty);}
			set {SetValue(NameProperty, value);}
		}

		/// <summary>Prefix for the item name of the generated ribbon item.</summary>
		public string NamePrefix {
			get {return (string) GetValue(NamePrefixProperty);}
			set {SetValue(NamePrefixProperty, value);}
		}

		/// <summary>Postfix for the item name of the generated ribbon item.</summary>
		public string NamePostfix {
			get {return (string) GetValue(NamePostfixProperty);}
			set {SetValue(NamePostfixProperty, value);}
		}

		/// <summary>Name of the resource to use as template in the current ribbon context.</summary>
		public string ResourceName {
			get {return (string) GetValue(ResourceNameProperty);}
			set {SetValue(ResourceNameProperty, value);}
		}

		/// <summary>Preferred merging index of tab.</summary>
		public float? MergeIndex {
			get {return (float?) GetValue(MergeIndexProperty);}
			set {SetValue(MergeIndexProperty, value);}
		}

		/// <summary>Header to use in provided ribbon item.</summary>
		public UiString Header {
			get {return (UiString) GetValue(HeaderProperty);}
			set {SetValue(HeaderProperty, value);}
		}

		/// <summary>ToolTip to use in provided ribbon item.</summary>
		public object ToolTip {
			get {return GetValue(ToolTipProperty);}
			set {SetValue(ToolTipProperty, value);}
		}

		/// <summary>Value if current context ribbon data context should replace data context of provided resource.</summary>
		public bool SetDataContext {
			get {return (bool) GetValue(SetDataContextProperty);}
			set {SetValue(SetDataContextProperty, value);}
		}

		/// <summary>Real name of tab after generation. Available post creation when property tree can be built.</summary>
		public string ActualName { get; protected set; }

		/// <summary>
		/// Searches owner.Templates in order and the first set that contains the key wins; null
		/// sets are skipped. The data context is the template set itself when IsDataContext is
		/// true, otherwise the owner's ribbon data context. Throws when no set contains
		/// resourceName.
		/// </summary>
		protected ControlTemplate GetTemplate(IRibbonOwner owner, string resourceName, out object dataContext) {
			foreach (var resources in owner.Templates) {
				if (resources == null) continue;
				ControlTemplate result = null;
				resources.TryGetValue(resourceName, out result);
				if (result != null) {
					dataContext = resources.IsDataContext ? (object) resources : owner.RibbonDataContext;
					return result;
				}
			}
			// A missing resource fails here instead of returning null, so callers that treat null
			// as "not found" never see this case.
			throw new System.Exception(string.Format("Cannot find ribbon resource '{0}'.".NlsNeutral(), resourceName));
		}

		/// <summary>
		/// Copies the placeholder values, including SetDataContext.
		/// </summary>
		protected void CopyFrom(RibbonPlaceholder source) {
			Contract.RequiresNotNull(source, "source");
			Header = source.Header;
			MergeIndex = source.MergeIndex;
			Name = source.Name;
			NamePostfix = source.NamePostfix;
			NamePrefix = source.NamePrefix;
			ResourceName = source.ResourceName;
			ToolTip = source.ToolTip;
			SetDataContext = source.SetDataContext;
			ActualName = source.ActualName;
		}
	}
}
