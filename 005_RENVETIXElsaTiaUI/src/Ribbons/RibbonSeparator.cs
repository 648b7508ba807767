/*
 * Produces a Separator from a placeholder: a new CustomRibbonSeparator when neither ResourceName
 * nor Name is set, otherwise the content of the owner's matching template. The method then applies
 * the data context, the composed name, the tooltip and the merge index.
 */
using System.Windows;
using System.Windows.Controls;

using Fluent;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Ribbons {
	/// <summary>A provided ribbon separator.</summary>
	public class RibbonSeparator : RibbonItemBase {
		public override DependencyObject GetItem(IRibbonOwner owner, string namePrefix, string namePostfix) {
			Contract.RequiresNotNull(owner, "owner");
			// use current context data context without replacement
			var resourceName = this.ResourceName ?? this.Name;
			Separator result;
			object dataContext;
			// Falls back to Name only when ResourceName is null; an empty ResourceName still means
			// "build a plain separator".
			if (resourceName == null || resourceName == string.Empty) {
				result = new CustomRibbonSeparator();
				dataContext = owner.RibbonDataContext;
			} else {
				// GetTemplate throws if no template collection has the key.
				var template = GetTemplate(owner, resourceName, out dataContext);
				result = (Separator) template.LoadContent();
			}
			if (SetDataContext) result.DataContext = dataContext;
			// The placeholder's own prefix and postfix override the ones passed in by the caller.
			var nm = NamePrefix ?? namePrefix;
			var prf = NamePostfix ?? namePostfix;
			var name = Name ?? result.Name;
			// Concatenation treats null as empty. For example, prefix "Doc_", name "Sep1" and
			// postfix null give "Doc_Sep1".
			name = nm + name + prf;
			result.Name = name;
			ActualName = name;
			if (ToolTip != null) result.ToolTip = ToolTip;
			if (MergeIndex != null) result.SetValue(Ribbon.MergeIndexProperty, MergeIndex);
			return result;
		}

		/// <summary>
		/// The copy shares values but not identity, so naming one copy does not change another.
		/// </summary>
		public override RibbonItemBase Copy() {
			var result = new RibbonSeparator();
			result.CopyFrom(this);
			return result;
		}
	}
}
