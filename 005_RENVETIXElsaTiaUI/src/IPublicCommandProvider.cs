/*
 * Exposes a set of command bindings and, by default, copies them into a given collection, skipping
 * without error any collection that is read-only or fixed-size.
 */
using System.Collections.Generic;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI
{
	public interface IPublicCommandProvider
	{

		IEnumerable<CommandBinding> PublicCommandBindings { get; }

		public void MergePublicCommandBindings(CommandBindingCollection bindings) {
			if (bindings.IsReadOnly || bindings.IsFixedSize) return;

			bindings.AddRange(PublicCommandBindings);
		}

	}
}
