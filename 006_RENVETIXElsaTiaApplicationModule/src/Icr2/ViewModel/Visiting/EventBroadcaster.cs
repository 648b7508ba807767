/*
 * Sends an action to every listener in the model by first collecting all nodes reached through a
 * GenericVisitor and only then invoking the action on each.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Visiting
{
	internal static class EventBroadcaster
	{
		public static void Broadcast(this Main main, Action<IEventListener> broadcastAction)
		{
			Contract.RequiresNotNull(main, "main");
			Contract.RequiresNotNull(broadcastAction, "broadcastAction");
			var listeners = new List<IEventListener>();
			// Every visited node is cast to IEventListener, so a node that does not implement it
			// makes the cast throw.
			main.Accept(new GenericVisitor(listener => listeners.Add((IEventListener)listener)));

			foreach (var listener in listeners)
			{
				broadcastAction(listener);
			}
		}
	}
}
