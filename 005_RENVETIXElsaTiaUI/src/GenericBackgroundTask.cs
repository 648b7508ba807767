/*
 * Wraps an Action as a BackgroundTask whose identity comes from a required primary identifier plus
 * optional secondary identifiers, not from the action. Two tasks that run different actions
 * therefore compare equal when their identifiers match.
 */
using System;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI
{

	public sealed class GenericBackgroundTask : BackgroundTask
	{
		private readonly Action Action;

		private readonly object PrimaryIdentifier;
		private readonly object[] SecondaryIdentifiers;

		public GenericBackgroundTask(Action action, object primaryIdentifier, params object[] secondaryIdentifiers)
		{
			Contract.RequiresNotNull(action, nameof(action));
			Contract.RequiresNotNull(primaryIdentifier, nameof(primaryIdentifier));

			Action = action;
			PrimaryIdentifier = primaryIdentifier;
			SecondaryIdentifiers = secondaryIdentifiers;
		}

		protected override bool EqualsOverride(BackgroundTask other)
		{
			GenericBackgroundTask o = (GenericBackgroundTask)other;

			// The cast assumes other is a GenericBackgroundTask, and == on object compares the
			// primary identifiers by reference.
			return PrimaryIdentifier == o.PrimaryIdentifier && SecondaryIdentifiers.ElementEquals(o.SecondaryIdentifiers);
		}

		protected override void ExecuteOverride()
		{
			Action.Invoke();
		}

		protected override int GetHashCodeOverride()
		{
			// XORs the primary hash with every non-null secondary hash, so hashes 6 and 3 give 5.
			// Neither the order of the secondaries nor null entries change the result.
			int hash = PrimaryIdentifier.GetHashCode();
			if (SecondaryIdentifiers != null)
			{
				for (int i = 0; i < SecondaryIdentifiers.Length; i++)
				{
					object identifier = SecondaryIdentifiers[i];
					if (identifier != null)
					{
						hash ^= identifier.GetHashCode();
					}
				}
			}
			return hash;
		}
	}

}
