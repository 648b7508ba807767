using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;

using Fluent;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Ribbons {
	/// <summary>Tab that can be provided as placeholder.</summary>
	[DefaultProperty("Groups")]
	[ContentProperty("Groups")]
	public class RibbonTab : RibbonPlaceholder {
		/// <summary>Identifies the <see cref="T:RENVETIX.ElsaTia.UI.Ribbons.RibbonTab.KeyTip"/> dependency property.</summary>
		public static readonly DependencyProperty KeyTipProperty = DependencyProperty.Register("KeyTip", typeof(string),
			typeof(RibbonTab));

		/// <summary>Key tip to use in provided ribbon item.</summary>
		public string KeyTip {
			get {return (string) GetValue(KeyTipProperty);}
			set {SetValue(KeyTipProperty, value);}
		}

		/// <summary>Groups this tab contains.</summary>
		public List<RibbonGroup> Groups { get; }

		/// <summary>Creates a new <see cref="RibbonTab"/> instance.</summary>
		public RibbonTab() {
			Groups = new List<RibbonGroup>();
			// An empty resource name means a new RibbonTabItem is created with no template.
			// Setting it to null instead falls back to Name, and if that is also null, GetTabItem
			// returns null.
			ResourceName = string.Empty;
		}

		/// <summary>Creates tab item from values of this instance.</summary>
		/// <param name="owner">Owner of contained data context and template resources.</param>
		/// <param name="namePrefix">Prefix of item name.</param>
		/// <param name="namePostfix">Postfix of item name.</param>
		/// <returns>Tab item or <c>null</c> if specified resource could not be found.</returns>
		public RibbonTabItem GetTabItem(IRibbonOwner owner, string namePrefix, string namePostfix) {
			Contract.RequiresNotNull(owner, "owner");
			// if no resource name is set we still go with just a new object
			// if resource name does not exist return null
			var resourceName = this.ResourceName ?? this.Name;
			// A tab with neither a resource name nor a name produces no item.
			if (resourceName == null) return null;
			RibbonTabItem result;
			if (resourceName == string.Empty) {
				result = new RibbonTabItem();
			} else {
				// A name that is not in any template set throws from GetTemplate; it does not
				// return null.
				var template = GetTemplate(owner, resourceName, out var dataContext);
				result = (RibbonTabItem) template.LoadContent();
				// Only templated tabs get a data context; a plain new RibbonTabItem keeps the one
				// it inherits.
				if (SetDataContext) result.DataContext = dataContext;
			}
			var nm = NamePrefix ?? namePrefix;
			var prf = NamePostfix ?? namePostfix;
			var name = Name ?? result.Name;
			name = nm + name + prf;
			result.Name = name;
			ActualName = name;
			if (!Header.IsNull) result.Header = Header.Value;
			if (ToolTip != null) result.ToolTip = ToolTip;
			if (MergeIndex != null) result.SetValue(Ribbon.MergeIndexProperty, MergeIndex);
			if (KeyTip != null) result.KeyTip = KeyTip;
			foreach (var rg in this.Groups) {
				// Groups get the resolved prefix and postfix of this tab, so one tab-level prefix
				// also names its groups. Groups that come back null are skipped.
				var group = rg.GetGroup(owner, nm, prf);
				if (group == null) continue;
				result.Groups.Add(group);
			}
			return result;
		}

		public RibbonTab Copy() {
			// copies need to create a new instance of the groups to not have issues like changed headers over all instances
			var result = new RibbonTab();
			result.CopyFrom(this);
			result.KeyTip = this.KeyTip;
			foreach (var group in this.Groups) result.Groups.Add(group.Copy());
			return result;
		}
	}
}
