/*
 * Sends an event to every view model node in two steps. A full traversal with an
 * ExtendedGenericVisitor first collects the visited nodes. The action then runs on each collected
 * node, after traversal has finished.
 */
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting
{
   internal static class EventBroadcaster
   {
      public static void Broadcast(this Main main, Action<IEventListener> broadcastAction)
      {
         Contract.RequiresNotNull(main, nameof(main));
         Contract.RequiresNotNull(broadcastAction, nameof(broadcastAction));

         List<IEventListener> listeners = new ();
         // Each visited node is cast to IEventListener, so every visited node type must implement
         // it.
         ExtendedGenericVisitor visitor = new (listener => listeners.Add((IEventListener)listener));

         main.Accept(visitor);

         foreach (IEventListener listener in listeners)
         {
            broadcastAction(listener);
         }
      }
   }
}
