/*
 * Handles license action requests by building async delegates that a caller later runs against an
 * AsyncActionContext. Each delegate checks that the request carries the expected oneof case, and
 * most write a LicenseReply into the context's CoreEvent. All handlers share one static
 * LicenseManager: Initialize creates it and forwards its lease-updated and user-notification
 * events as CoreEvents through the global event publisher, while the other handlers need it to
 * exist and throw otherwise. Blocking manager calls are moved onto the thread pool with Task.Run.
 */
using NLog;
using Newtonsoft.Json;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model;
using RENVETIX.ElsaTia.Common.Clients.Internal;
using static RENVETIX.ElsaTia.Common.Contract;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.Core.I18N;
using System;
using System.Globalization;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common.Interfaces;
using Lease = RENVETIX.ElsaTia.Common.Licensing.Model.Lease;
using LeaseRequirements = RENVETIX.ElsaTia.Common.Licensing.Model.LeaseRequirements;
using LeaseResponseCode = RENVETIX.ElsaTia.Common.Licensing.Model.LeaseResponseCode;
using LeaseUserNotification = RENVETIX.ElsaTia.Common.Licensing.Model.LeaseUserNotification;


namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License
{
    /// <summary>
    /// Handlers are static factories that take the ActionRequest and return a delegate, so reading
    /// and checking the request happens only when the delegate is invoked, not when it is created.
    /// </summary>
    public sealed class LicenseActionProcessor : AsyncActionProcessor
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Shared by every handler and every instance; it stays null until an Initialize delegate
        /// runs, and it is assigned without any locking.
        /// </summary>
        private static LicenseManager LicenseManager;
        private static readonly object DeviceAuthenticationRequestLock = new object();

        public LicenseActionProcessor()
        {
            // Building an instance sets the shared manager back to null, so every handler other
            // than Initialize fails until Initialize runs again.
            LicenseManager = null;
        }

        public static Func<AsyncActionContext, Task> Initialize(ActionRequest actionRequest)
        {
            return async (actionContext) =>
            {
                var request = actionRequest.License.Initialize;

                // The oneof case is compared by its enum name; on a mismatch the Contract helper
                // fails before the culture or the manager is touched.
                RequiresEqual(LicenseRequest.RequestOneofCase.Initialize.ToString(), actionRequest.License.RequestCase.ToString());

                if (Log.IsDebugEnabled)
                {
                    Log.Debug("Request received.");
                }

                // The culture comes from the request's language tag, for example "de-DE"; an
                // unknown tag makes CultureInfo throw here, before the existing manager is
                // replaced, and UiStrings follows the same culture so localized text matches.
                CurrentCulture = new CultureInfo(request.UserInterfaceLanguage);
                UiStrings.Culture = CurrentCulture;

                // Maps the wire stage onto the backend stage one to one; any value outside the
                // three cases throws before a manager is created.
                var backendStage = request.Stage switch
                {
                    LicenseManagerStage.Online => BackendStage.Online,
                    LicenseManagerStage.Shadow => BackendStage.Shadow,
                    LicenseManagerStage.Offline => BackendStage.Offline,
                    _ => throw new ArgumentOutOfRangeException()
                };

                // Replaces any previous manager, so the handlers below act on the newest instance
                // from now on.
                LicenseManager = new LicenseManager(new Settings(request.WorkingDirectory, request.PlatformUUID, request.ApplicationVersion, backendStage));
                // Each lease change becomes a LeaseUpdated event; when NewLease is null the Lease
                // field stays unset, so subscribers get an empty LeaseUpdated for a cleared lease.
                LicenseManager.LeaseUpdatedEvent += (_, leaseUpdatedNotification) =>
                {
                    var coreEvent = new CoreEvent()
                    {
                        License = new CoreEvent.Types.License()
                        {
                            LeaseUpdated = new CoreEvent.Types.License.Types.LeaseUpdated()
                            {
                            }
                        }
                    };

                    if (leaseUpdatedNotification.NewLease != null)
                    {
                        coreEvent.License.LeaseUpdated.Lease = leaseUpdatedNotification.NewLease.ToPortableLease();
                    }

                    // The global publisher is read when the event fires, not at Initialize time;
                    // if none is registered the event is dropped.
                    var eventPublisher = IEventPublisher.Global;
                    if (eventPublisher is not null)
                    {
                        // Publishing is started on the thread pool and not awaited, so the
                        // manager's raising thread does not wait; failures in PublishAsync are not
                        // observed here.
                        _ = Task.Run(async () => await eventPublisher.PublishAsync(coreEvent));
                    }
                };

                LicenseManager.LeaseUserNotificationEvent += (_, leaseUserNotification) =>
                {
                    // Unlike the lease handler, this one builds the CoreEvent only when a
                    // publisher exists.
                    var eventPublisher = IEventPublisher.Global;
                    if (eventPublisher is not null)
                    {
                        var coreEvent = new CoreEvent()
                        {
                            License = new CoreEvent.Types.License()
                            {
                                ShouldNotifyUser = new CoreEvent.Types.License.Types.ShouldNotifyUser()
                                {
                                    LeaseUserNotification = leaseUserNotification.ToPortableLeaseUserNotification()
                                }
                            }
                        };

                        _ = Task.Run(async () => await eventPublisher.PublishAsync(coreEvent));
                    }
                };

                // Nothing here is asynchronous; this await only keeps the lambda in async form.
                await Task.CompletedTask;
            };
        }

        public static Func<AsyncActionContext, Task> GetCurrentState(ActionRequest actionRequest)
        {
            return async (actionContext) =>
            {
                // This handler checks through the Contract helper, while the others throw
                // ArgumentException for a missing manager.
                RequiresNotNull(LicenseManager, "LicenseManager not initialized, please call action Initialize() first.");
                RequiresEqual(LicenseRequest.RequestOneofCase.GetCurrentState.ToString(), actionRequest.License.RequestCase.ToString());

                if (Log.IsDebugEnabled)
                {
                    Log.Debug("Request received.");
                }

                // The reply is attached before the state switch, so if the default branch throws,
                // the context already holds an empty GetCurrentState.
                actionContext.CoreEvent.ActionReply.License = new LicenseReply()
                {
                    GetCurrentState = new LicenseReply.Types.GetCurrentState()
                };

                // The three manager states map one to one onto the reply model; UserAccount is
                // filled only for Online and Shadow and stays null when no authorization tokens
                // exist.
                switch (LicenseManager?.State)
                {
                    case RENVETIX.ElsaTia.Common.Licensing.LicenseManagerState.Offline:
                        actionContext.CoreEvent.ActionReply.License.GetCurrentState.State = Model.LicenseManagerState.Offline;
                        break;
                    case RENVETIX.ElsaTia.Common.Licensing.LicenseManagerState.Online:
                        actionContext.CoreEvent.ActionReply.License.GetCurrentState.State = Model.LicenseManagerState.Online;
                        actionContext.CoreEvent.ActionReply.License.GetCurrentState.UserAccount = LicenseManager.AuthorizationTokens?.ToPortableUserAccount();
                        break;
                    case RENVETIX.ElsaTia.Common.Licensing.LicenseManagerState.Shadow:
                        actionContext.CoreEvent.ActionReply.License.GetCurrentState.State = Model.LicenseManagerState.Shadow;
                        actionContext.CoreEvent.ActionReply.License.GetCurrentState.UserAccount = LicenseManager.AuthorizationTokens?.ToPortableUserAccount();
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                await Task.CompletedTask;
            };
        }

        public static Func<AsyncActionContext, Task> AuthorizeOwnerPasswordFlow(ActionRequest actionRequest)
        {
            return async (actionContext) =>
            {
                if (LicenseManager is null)
                {
                    throw new ArgumentException("No license manager set");
                }

                var request = actionRequest.License.AuthorizeOwnerPasswordFlow;

                RequiresEqual(LicenseRequest.RequestOneofCase.AuthorizeOwnerPasswordFlow.ToString(), actionRequest.License.RequestCase.ToString());

                if (Log.IsDebugEnabled)
                {
                    Log.Debug("Request received.");
                }

                // The network flag is read once and kept in a local, so the catch below can clear
                // it and send control to the offline fallback.
                var isNetworkOnline = LicenseManager.IsNetworkOnline;

                actionContext.CoreEvent.ActionReply.License = new LicenseReply()
                {
                    AuthorizeOwnerPasswordFlow = new LicenseReply.Types.AuthorizeOwnerPasswordFlow()
                };

                if (isNetworkOnline)
                {
                    try
                    {
                        // The blocking Authorize call runs on the thread pool with a fixed
                        // connection name; when it returns false or leaves no tokens, neither
                        // Authorized nor Offline is set in the reply.
                        var deviceAuthenticationResult = await Task.Run(() => LicenseManager.Authorize(request.Email, request.Password, "Username-Password-Authentication"));
                        if (deviceAuthenticationResult && LicenseManager.AuthorizationTokens != null)
                        {
                            actionContext.CoreEvent.ActionReply.License.AuthorizeOwnerPasswordFlow.Authorized = new LicenseReply.Types.AuthorizeOwnerPasswordFlow.Types.Authorized()
                            {
                                UserAccount = LicenseManager.AuthorizationTokens.ToPortableUserAccount()
                            };
                        }
                    }
                    catch (OfflineException e)
                    {
                        // A service-side outage reports the exception message and keeps
                        // isNetworkOnline true, so the fallback below is skipped; any other
                        // OfflineException clears the flag so the offline lease HTML is sent
                        // instead.
                        if (e.ServiceOffline)
                        {
                            actionContext.CoreEvent.ActionReply.License.AuthorizeOwnerPasswordFlow.Offline = new LicenseReply.Types.AuthorizeOwnerPasswordFlow.Types.Offline()
                            {
                                OfflineReason = e.Message
                            };
                        }
                        else
                        {
                            isNetworkOnline = false;
                        }
                    }
                }

                // Reached when the network was offline from the start or was marked offline in the
                // catch above.
                if (!isNetworkOnline)
                {
                    actionContext.CoreEvent.ActionReply.License.AuthorizeOwnerPasswordFlow.Offline = new LicenseReply.Types.AuthorizeOwnerPasswordFlow.Types.Offline()
                    {
                        OfflineLeaseHtml = LicenseManager.OfflineLeaseHtml
                    };
                }
            };
        }

        public static Func<AsyncActionContext, Task> RequestOrRenewLease(ActionRequest actionRequest)
        {
            return async (actionContext) =>
            {
                Log.Info("");
                if (LicenseManager is null)
                {
                    Log.Info("");
                    throw new ArgumentException("No license manager set");
                }

                var request = actionRequest.License.RequestOrRenewLease;

                RequiresEqual(LicenseRequest.RequestOneofCase.RequestOrRenewLease.ToString(), actionRequest.License.RequestCase.ToString());

                if (Log.IsDebugEnabled)
                {
                    Log.Debug("Request received.");
                }

                Log.Info("");
                // Starts as null so it is definitely assigned for the read below even if the call
                // throws; the out argument inside the lambda writes this captured local.
                LeaseUserNotification leaseUserNotification = null;
                Lease lease;

                try
                {
                    Log.Info("");
                    // Runs the blocking request on the thread pool, passing the pool id, the
                    // expected lease time in minutes and whether to force an online check.
                    lease = await Task.Run(() => LicenseManager.RequestOrRenewLease(request.LicensePoolId, request.ExpectedLeaseTimeMinutes, out leaseUserNotification,
                                                                                    request.ForceOnlineCheck));
                    Log.Info("");
                }
                catch (OfflineException)
                {
                    // When offline, falls back to the manager's cached lease, which may be null
                    // and then yields a reply without a lease.
                    lease = LicenseManager?.Lease;
                    Log.Info("");
                }

                Log.Info("");
                // The reply is always created, so a caller can tell "no lease" from a missing
                // reply by its empty RequestOrRenewLease.
                actionContext.CoreEvent.ActionReply.License = new LicenseReply()
                {
                    RequestOrRenewLease = new LicenseReply.Types.RequestOrRenewLease()
                    {
                    }
                };

                Log.Info("");
                if (lease != null)
                {
                    Log.Info("");
                    // Serializing the lease to JSON is done only when debug logging is on, so
                    // normal runs skip that cost.
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug(JsonConvert.SerializeObject(lease));
                    }

                    actionContext.CoreEvent.ActionReply.License.RequestOrRenewLease.Lease = lease.ToPortableLease();
                    Log.Info("");
                }

                Log.Info("");
                if (leaseUserNotification != null)
                {
                    Log.Info("");
                    actionContext.CoreEvent.ActionReply.License.RequestOrRenewLease.LeaseUserNotification = leaseUserNotification.ToPortableLeaseUserNotification();
                    Log.Info("");
                }

                Log.Info("");
            };
        }

        public static Func<AsyncActionContext, Task> UploadLeaseJwt(ActionRequest actionRequest)
        {
            return async (actionContext) =>
            {
                if (LicenseManager is null)
                {
                    throw new ArgumentException("No license manager set");
                }

                var request = actionRequest.License.UploadLeaseJwt;

                RequiresEqual(LicenseRequest.RequestOneofCase.UploadLeaseJwt.ToString(), actionRequest.License.RequestCase.ToString());

                if (Log.IsDebugEnabled)
                {
                    Log.Debug("Request received.");
                }

                // When the JWT is not accepted or no lease results, ActionReply.License is left
                // untouched and no UploadLeaseJwt reply is sent.
                var isLeaseUpdated = await Task.Run(() => LicenseManager.UpdateLease(request.LeaseJwt));
                if (isLeaseUpdated)
                {
                    var lease = LicenseManager.Lease;
                    if (lease != null)
                    {
                        actionContext.CoreEvent.ActionReply.License = new LicenseReply()
                        {
                            UploadLeaseJwt = new LicenseReply.Types.UploadLeaseJwt()
                            {
                                Lease = lease.ToPortableLease()
                            }
                        };
                    }
                }
            };
        }

        public static Func<AsyncActionContext, Task> ReturnLease(ActionRequest actionRequest)
        {
            return async (actionContext) =>
            {
                if (LicenseManager is null)
                {
                    throw new ArgumentException("No license manager set");
                }

                var request = actionRequest.License.ReturnLease;

                RequiresEqual(LicenseRequest.RequestOneofCase.ReturnLease.ToString(), actionRequest.License.RequestCase.ToString());

                if (Log.IsDebugEnabled)
                {
                    Log.Debug("Request received.");
                }

                await Task.Run(() =>
                {
                    // The reply is built inside the thread-pool task, so the context is written
                    // from that thread before the outer await completes; the second argument is
                    // passed as null.
                    var success = LicenseManager.ReturnLease(request.LeaseId, null, out LeaseRequirements leaseRequirements);
                    actionContext.CoreEvent.ActionReply.License = new LicenseReply()
                    {
                        ReturnLease = new LicenseReply.Types.ReturnLease()
                        {
                            Success = success
                        }
                    };

                    // Lease requirements are attached only when the manager returned them.
                    if (leaseRequirements != null)
                    {
                        actionContext.CoreEvent.ActionReply.License.ReturnLease.LeaseRequirements = leaseRequirements.ToPortableLeaseRequirements();
                    }
                });
            };
        }

        public static Func<AsyncActionContext, Task> Reset(ActionRequest actionRequest)
        {
            return async (actionContext) =>
            {
                if (LicenseManager is null)
                {
                    throw new ArgumentException("No license manager set");
                }

                RequiresEqual(LicenseRequest.RequestOneofCase.Reset.ToString(), actionRequest.License.RequestCase.ToString());

                if (Log.IsDebugEnabled)
                {
                    Log.Debug("Request received.");
                }

                // Only clears the manager's caches; no reply is written.
                await Task.Run(() => LicenseManager.ClearCaches());
            };
        }

        public static Func<AsyncActionContext, Task> ShouldNotifyUser(ActionRequest actionRequest)
        {
            return async (actionContext) =>
            {
                if (LicenseManager is null)
                {
                    throw new ArgumentException("No license manager set");
                }

                RequiresEqual(LicenseRequest.RequestOneofCase.ShouldNotifyUser.ToString(), actionRequest.License.RequestCase.ToString());

                if (Log.IsDebugEnabled)
                {
                    Log.Debug("Request received.");
                }

                var lease = LicenseManager.Lease;
                // Instead of asking the manager, this builds a LeaseApproved notification around
                // the current lease, which may be null, with the last two arguments null.
                var leaseUserNotification = new LeaseUserNotification(LeaseResponseCode.LeaseApproved, lease, null, null);

                actionContext.CoreEvent.ActionReply.License = new LicenseReply()
                {
                    ShouldNotifyUser = new LicenseReply.Types.ShouldNotifyUser()
                    {
                        LeaseUserNotification = leaseUserNotification.ToPortableLeaseUserNotification()
                    }
                };

                await Task.CompletedTask;
            };
        }
    }
}
