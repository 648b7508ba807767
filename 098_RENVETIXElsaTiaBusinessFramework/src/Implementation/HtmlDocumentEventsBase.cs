/*
 * Connects this object as a COM event sink to an HTML document's connection point and disconnects
 * it again, holding the owner only through a weak reference. A derived class supplies the event
 * interface type. StartHtmlDocumentEvents reads the connection point container from the owner's
 * ActiveX instance and stores the resulting connection, which StopHtmlDocumentEvents releases.
 * Both methods lock on the instance, so start and stop calls cannot overlap.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Implementation
{
    using System;
    using System.Runtime.CompilerServices;
    using RENVETIX.ElsaTia.Com.Com;
    using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics;
    using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals;

    using RENVETIX.ElsaTia.Common;

    internal abstract class HtmlDocumentEventsBase : ActiveXInterface
    {
        /// <summary>
        /// Weak, so this sink does not keep the owner alive; trackResurrection lets the target stay
        /// reachable after finalization begins.
        /// </summary>
        protected readonly WeakReference<IHtmlDocumentEventsOwner> OwnerReference;
        /// <summary>
        /// Null until a connection succeeds and again after a stop; start uses it to skip
        /// reconnecting.
        /// </summary>
        private ConnectionPoint ConnectionPoint;

        protected abstract Type InterfaceType { get; }

        public HtmlDocumentEventsBase(IHtmlDocumentEventsOwner owner, ActiveXTraceCoordinator traceCoordinator)
            : base(traceCoordinator)
        {
            Contract.RequiresNotNull(owner, "owner");
            OwnerReference = new WeakReference<IHtmlDocumentEventsOwner>(owner, trackResurrection: true);
        }

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        internal void StartHtmlDocumentEvents()
        {
            if (ConnectionPoint != null)
            {
                //
                // Nothing to do if we are already connected
                // This could happen if someone registered twice for events
                //
                return;
            }

            OwnerReference.Access(owner =>
                {
                    // A null AxInstance casts to null, so the connection is skipped.
                    var context = (IConnectionPointContainer) owner.AxInstance;
                    if (context != null)
                    {
                        try
                        {
                            // If Connect throws a non-critical exception, ConnectionPoint stays
                            // null and a later start can try again.
                            ConnectionPoint = ConnectionPoint.Connect(context, this, InterfaceType);
                        }
                        catch (Exception exception) when (!CriticalExceptions.IsCriticalException(exception))
                        {
                        }
                    }
                    
                }
            );
        }

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        internal void StopHtmlDocumentEvents()
        {
            //
            // Disconnect from the connection point, if a connection has been established
            //
            if (ConnectionPoint != null)
            {
                ConnectionPoint.Disconnect();
                // Clearing the field lets a later start connect again.
                ConnectionPoint = null;
            }
        }

        protected override Type GetInterfaceType(Guid iid)
        {
            // Only the derived interface's IID is answered; any other IID yields null.
            return iid == InterfaceType.GUID ? InterfaceType : null;
        }
    }
}
