/*
 * Converts licensing-model objects into the portable License.Model types: leases, licenses, pools,
 * user accounts, lease requirements, notifications and test-scenario users. ToPortableLease is the
 * widest entry point and pulls in the license, pool and requester conversions, while the
 * requirements conversion reuses the pool conversion. Timestamps become whole seconds counted from
 * ReferenceDate. The pool, account, license and lease converters catch any exception, log it as
 * fatal and return null. The requirements, notification and test-scenario converters have no
 * handler, so their exceptions reach the caller.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using LicenseClass = RENVETIX.ElsaTia.Common.Licensing.Model.LicenseClass;
using LicensePool = RENVETIX.ElsaTia.Common.Licensing.Model.LicensePool;
using LicenseType = RENVETIX.ElsaTia.Common.Licensing.Model.LicenseType;

namespace RENVETIX.ElsaTia.Common.Clients.Internal
{
    using License = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License;

    public static class LicenseExtensions
    {
        /// <summary>
        /// Only a DateTime whose binary form is 0 maps to 0, so unset default values stay 0; that
        /// means MinValue with unspecified kind, because a UTC or local kind sets flag bits. Other
        /// values are converted to UTC, with unspecified kind treated as local, and floored. For
        /// example, 90.7 seconds after ReferenceDate gives 90, and 1.5 seconds before it gives -2.
        /// The int range covers roughly 68 years on either side.
        /// </summary>
        private static int ToReferenceDateSeconds(this DateTime dateTime)
        {
            if (dateTime.ToBinary() == 0)
            {
                return 0;
            }

            return (int)Math.Floor((dateTime.ToUniversalTime() - ReferenceDate).TotalSeconds);
        }

        /// <summary>
        /// Copies identity and name fields and converts the owner through the private UserAccount
        /// overload, which can itself give null. Any exception while building the object is logged,
        /// and the pool becomes null.
        /// </summary>
        private static License.Model.LicensePool? ToPortableLicensePool(this LicensePool licensePool)
        {
            try
            {
                var result = new License.Model.LicensePool
                {
                    Id = licensePool.Id,
                    DisplayId = licensePool.DisplayId,
                    DisplayName = licensePool.DisplayName,
                    Owner = licensePool.Owner?.ToPortableUserAccount(),
                };

                return result;
            }
            catch (Exception exception)
            {
                Log.Fatal(exception, "Could not convert license pool");
            }

            return null;
        }

        /// <summary>
        /// Builds an account from the identity token alone; without a token the result is null, not
        /// an empty account.
        /// </summary>
        public static License.Model.UserAccount? ToPortableUserAccount(this AuthorizationTokens authorizationTokens)
        {
            var identityToken = authorizationTokens.IdentityToken;
            if (identityToken == null)
            {
                return null;
            }
            
            try
            {
                // When there is no user metadata, or it lacks a display id, the email is used
                // instead, and the same value fills both Id and DisplayId. For example, metadata
                // null and email "a@b" gives Id = DisplayId = "a@b".
                var displayId = identityToken.UserMetadata?.DisplayId ?? identityToken.Email;

                return new License.Model.UserAccount
                {
                    Id = displayId,
                    DisplayId = displayId,
                    Email = identityToken.Email,
                    Picture = identityToken.Picture,
                };
            }
            catch (Exception exception)
            {
                Log.Fatal(exception, "Could not convert user");
            }

            return null;
        }
        
        /// <summary>
        /// Private overload for licensing-model accounts, used for pool owners and lease
        /// requesters; unlike the token version it keeps the stored Id and IsOrganization.
        /// </summary>
        private static License.Model.UserAccount? ToPortableUserAccount(this UserAccount userAccount)
        {
            try
            {
                var result =  new License.Model.UserAccount
                {
                    Id = userAccount.Id,
                    DisplayId = userAccount.DisplayId,
                    Email = userAccount.Email,
                    Picture = userAccount.Picture,
                    IsOrganization = userAccount.IsOrganization,
                };

                // Names are assigned only when non-empty, so both null and "" leave the target's
                // default value in place.
                if (userAccount.FirstName?.Length > 0)
                {
                    result.FirstName = userAccount.FirstName;
                }
                if (userAccount.LastName?.Length > 0)
                {
                    result.LastName = userAccount.LastName;
                }
                if (userAccount.OrganizationName?.Length > 0)
                {
                    result.OrganizationName = userAccount.OrganizationName;
                }

                return result;
            }
            catch (Exception exception)
            {
                Log.Fatal(exception, "Could not convert user");
            }

            return null;
        }

        /// <summary>
        /// Maps both enums explicitly. A class or type value without a case throws
        /// ArgumentOutOfRangeException inside the try block, so the whole license is logged and
        /// returned as null.
        /// </summary>
        private static License.Model.License? ToPortableLicense(this Common.Licensing.Model.License license)
        {
            try
            {
                var portableLicenseClass = license.LicenseClass switch
                {
                    LicenseClass.Test => License.Model.LicenseClass.Test,
                    LicenseClass.Trial => License.Model.LicenseClass.Trial,
                    LicenseClass.Demonstration => License.Model.LicenseClass.Demonstration,
                    LicenseClass.Commercial => License.Model.LicenseClass.Commercial,
                    _ => throw new ArgumentOutOfRangeException(),
                };

                var portableLicenseType = license.LicenseType switch
                {
                    LicenseType.Stand => License.Model.LicenseType.Stand,
                    LicenseType.Small => License.Model.LicenseType.Small,
                    LicenseType.Company => License.Model.LicenseType.Company,
                    LicenseType.Multi => License.Model.LicenseType.Multi,
                    LicenseType.Solo => License.Model.LicenseType.Solo,
                    LicenseType.Education => License.Model.LicenseType.Education,
                    LicenseType.Enterprise => License.Model.LicenseType.Enterprise,
                    LicenseType.ElsatiaUpgrade => License.Model.LicenseType.ElsatiaUpgrade,
                    _ => throw new ArgumentOutOfRangeException(),
                };
                
                // Negative trial days are clamped, for example -3 becomes 0, and the expiration
                // date goes through the reference-second conversion, so an unset date becomes 0.
                return new License.Model.License
                {
                    Id = license.Id,
                    DisplayId = license.DisplayId,
                    DisplayName = license.DisplayName,
                    LicenseType = portableLicenseType,
                    LicenseClass = portableLicenseClass,
                    ExpirationDate = license.ExpirationDate.ToReferenceDateSeconds(),
                    RemainingTrialDays = license.RemainingTrialDays > 0 ? license.RemainingTrialDays : 0,
                    Seats = license.Seats,
                    IsMultiUser = license.MultiUser,
                };
            }
            catch (Exception exception)
            {
                Log.Fatal(exception, "Could not convert user");
            }

            return null;
        }

        /// <summary>
        /// Each nested object is converted only when present, and because the nested converters
        /// catch their own errors, a failed license, pool or requester leaves just that field null.
        /// An unmapped OperatingMode throws here instead and turns the whole lease into null.
        /// </summary>
        public static License.Model.Lease? ToPortableLease(this Common.Licensing.Model.Lease lease)
        {
            try
            {
                // The five timestamps share one epoch, so callers can compare them directly. A
                // null ApplicationVersion is replaced by an empty string while the other strings
                // are copied as they are.
                var result = new License.Model.Lease
                {
                    Id = lease.Id,
                    DisplayId = lease.DisplayId,
                    IssuedAt = lease.IssuedAt.ToReferenceDateSeconds(),
                    RenewAt = lease.RenewAt.ToReferenceDateSeconds(),
                    WarningAt = lease.WarningAt.ToReferenceDateSeconds(),
                    ExpirationAt = lease.ExpirationAt.ToReferenceDateSeconds(),
                    UnusableAt = lease.UnusableAt.ToReferenceDateSeconds(),
                    License = lease.License?.ToPortableLicense(),
                    LicensePool = lease.LicensePool?.ToPortableLicensePool(),
                    Requester = lease.Requester?.ToPortableUserAccount(),

                    IsDesktop = lease.IsDesktop,
                    IsCloud = lease.IsCloud,
                    IsRenewed = lease.IsRenewed,
                    Unreturnable = lease.Unreturnable,
                    MayKeepOnExit = lease.MayKeepOnExit,
                    Message = lease.Message,
                    ApplicationVersion = lease.ApplicationVersion ?? "",
                    ApplicationPlatform = lease.ApplicationPlatform,
                    AgentIdentifier = lease.AgentIdentifier,
                    OperatingMode = lease.OperatingMode switch
                        {
                            Common.Licensing.Model.LeaseOperatingMode.Unknown => License.Model.LeaseOperatingMode.Unknown,
                            Common.Licensing.Model.LeaseOperatingMode.ProxyClient => License.Model.LeaseOperatingMode.ProxyClient,
                            _ => throw new ArgumentOutOfRangeException()
                        }
                };

                return result;
            }
            catch (Exception exception)
            {
                Log.Fatal(exception, "Could not convert license pool");
            }

            return null;
        }

        /// <summary>
        /// Has no exception handler, so any failure here reaches the caller, including
        /// ToPortableLeaseUserNotification's.
        /// </summary>
        public static License.Model.LeaseRequirements? ToPortableLeaseRequirements(this Common.Licensing.Model.LeaseRequirements leaseRequirements)
        {
            var result = new License.Model.LeaseRequirements
            {
                MultipleLicensePoolsAvailable = leaseRequirements.MultipleLicensePoolsAvailable
            };
            
            // Messages are assigned only when non-null, leaving the target's defaults otherwise.
            if (leaseRequirements.Message != null)
            {
                result.Message = leaseRequirements.Message;
            }
            if (leaseRequirements.DisplayMessage != null)
            {
                result.DisplayMessage = leaseRequirements.DisplayMessage;
            }
            // The ?.Count > 0 test skips both a null list and an empty one. Pools are converted in
            // order and appended to the result's own LicensePools collection.
            if (leaseRequirements.LicensePools?.Count > 0)
            {
                foreach (var licensePool in leaseRequirements.LicensePools.Select(licensePool => licensePool.ToPortableLicensePool()))
                {
                    result.LicensePools.Add(licensePool);
                }
            }
            
            return result;
        }
        
        /// <summary>
        /// The response code and validity are mapped case by case. A value without a case throws
        /// ArgumentOutOfRangeException, which is not caught here.
        /// </summary>
        public static License.Model.LeaseUserNotification ToPortableLeaseUserNotification(this Common.Licensing.Model.LeaseUserNotification leaseUserNotification)
        {
            var result = new License.Model.LeaseUserNotification
            {
                Title = leaseUserNotification.Title,
                Explanation = leaseUserNotification.Explanation,
                LeaseResponseCode = leaseUserNotification.LeaseResponseCode switch
                                {
                                    Common.Licensing.Model.LeaseResponseCode.Success => License.Model.LeaseResponseCode.Success,
                                    Common.Licensing.Model.LeaseResponseCode.InvalidClientNonce => License.Model.LeaseResponseCode.InvalidClientNonce,
                                    Common.Licensing.Model.LeaseResponseCode.OldClientNonce => License.Model.LeaseResponseCode.OldClientNonce,
                                    Common.Licensing.Model.LeaseResponseCode.InvalidToken => License.Model.LeaseResponseCode.InvalidToken,
                                    Common.Licensing.Model.LeaseResponseCode.InvalidRequest => License.Model.LeaseResponseCode.InvalidRequest,
                                    Common.Licensing.Model.LeaseResponseCode.InsufficientLicense => License.Model.LeaseResponseCode.InsufficientLicense,
                                    Common.Licensing.Model.LeaseResponseCode.InsufficientNetworkPermission => License.Model.LeaseResponseCode.InsufficientNetworkPermission,
                                    Common.Licensing.Model.LeaseResponseCode.AllLicensesInUse => License.Model.LeaseResponseCode.AllLicensesInUse,
                                    Common.Licensing.Model.LeaseResponseCode.LeaseRequirementsNotMet => License.Model.LeaseResponseCode.LeaseRequirementsNotMet,
                                    Common.Licensing.Model.LeaseResponseCode.ConcurrencyConfusion => License.Model.LeaseResponseCode.ConcurrencyConfusion,
                                    Common.Licensing.Model.LeaseResponseCode.Undefined => License.Model.LeaseResponseCode.Undefined,
                                    _ => throw new ArgumentOutOfRangeException()
                                        
                                },
                LeaseValidity = leaseUserNotification.LeaseValidity switch
                {
                    Common.Licensing.Model.LeaseValidity.Valid => License.Model.LeaseValidity.Valid,
                    Common.Licensing.Model.LeaseValidity.ExpiringSoon => License.Model.LeaseValidity.ExpiringSoon,
                    Common.Licensing.Model.LeaseValidity.Expired => License.Model.LeaseValidity.Expired,
                    Common.Licensing.Model.LeaseValidity.NotAvailable => License.Model.LeaseValidity.NotAvailable,
                    Common.Licensing.Model.LeaseValidity.Unknown => License.Model.LeaseValidity.Unknown,
                    _ => throw new ArgumentOutOfRangeException()
                },
            };
            
            // Requirements are converted only when present, so an absent value leaves the result's
            // default.
            if (leaseUserNotification.LeaseRequirements != null)
            {
                result.LeaseRequirements = leaseUserNotification.LeaseRequirements.ToPortableLeaseRequirements();
            }
            
            return result;
        }

        public static License.Model.LicenseReply.Types.FetchTestScenarioUsers.Types.TestScenarioUser ToPortableTestScenarioUser(
            this TestScenarioUser testScenarioUser)
        {
            // A scenario object is always attached, even when the source has no scenario; its Code
            // is then null.
            var testScenario = new License.Model.LicenseReply.Types.FetchTestScenarioUsers.Types.TestScenario
            {
                Code = testScenarioUser.Scenario?.Code
            };

            // The description is copied only when it is non-empty.
            if (!string.IsNullOrEmpty(testScenarioUser.Scenario?.Description))
            {
                testScenario.Description = testScenarioUser.Scenario.Description;
            }

            var result = new License.Model.LicenseReply.Types.FetchTestScenarioUsers.Types.TestScenarioUser
            {
                Name = testScenarioUser.Name,
                Email = testScenarioUser.Email,
                ScenarioName = testScenarioUser.ScenarioName,
                Scenario = testScenario,
                Description = testScenarioUser.Description,
                Prefix = testScenarioUser.Prefix,
                LoginUrl = testScenarioUser.LoginUrl,
                ResetUrl = testScenarioUser.ResetUrl,
                Password = testScenarioUser.Password,
            };
            
            return result;
        }

        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Epoch for every timestamp produced by ToReferenceDateSeconds; it is declared with UTC
        /// kind so that subtracting a converted UTC time gives a true span.
        /// </summary>
        private static readonly DateTime ReferenceDate = new DateTime(2001, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc);
    }
}
