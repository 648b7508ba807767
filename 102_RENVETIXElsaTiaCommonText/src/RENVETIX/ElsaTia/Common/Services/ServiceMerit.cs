using System;

namespace RENVETIX.ElsaTia.Common.Services
{
	public struct ServiceMerit : IComparable<ServiceMerit>
	{
		/// <summary>
		/// Steps of 1000 leave room for custom merits between levels, e.g. 2500 ranks above Normal,
		/// below Priority.
		/// </summary>
		public enum MeritEnum
		{
			Uncapable = 0,
			Fallback = 1000,
			Normal = 2000,
			Priority = 3000,
			Highest = 4000,

			/// <summary>
			/// Not capable: the names under which providers decline a request.
			/// </summary>
			None = Uncapable,
			NoMerits = Uncapable,
			Void = Uncapable,
			Unavailable = Uncapable,
			NotAvailable = Uncapable,
			Unable = Uncapable,
			NotSupported = Uncapable,
			Disabled = Uncapable,

			/// <summary>
			/// The lowest capable merit: any more capable service wins.
			/// </summary>
			Minimum = 1,

			/// <summary>
			/// Capable, but only to report a problem: ranks below fallbacks, so a service that can
			/// really do the work takes precedence.
			/// </summary>
			CapableWithWarning = 500,

			/// <summary>
			/// Fallback merits: a base provider, or one that knows another candidate does better.
			/// </summary>
			BaseProviderServiceWithFallback = Fallback,
			ImNotTheBestCandidate = Fallback,

			/// <summary>
			/// Applies in part: above fallbacks, below normal providers (derived services override it).
			/// </summary>
			PartiallyApplicable = 1500,

			/// <summary>
			/// Normal merits: a plain capable provider.
			/// </summary>
			OK = Normal,
			Good = Normal,
			AdequateMatch = Normal,
			CommandEnabled = Normal,
			UiBinding = Normal,

			/// <summary>
			/// Above normal, below priority: generic providers that an application module may outrank.
			/// </summary>
			NormalPlus = 2500,
			AboveNormal = NormalPlus,

			/// <summary>
			/// Priority merits: application-module providers and providers that match the request
			/// specifically, above the generic ones.
			/// </summary>
			ApplicationModuleMin = Priority,
			AppMerit = Priority,
			High = Priority,
			HighPriority = Priority,
			DefaultHigh = Priority,
			Preferred = Priority,
			Recommend = Priority,
			Complete = Priority,
			Full = Priority,
			Exact = Priority,
			Specific = Priority,
			ContextMatch = Priority,
			MoreSpecialized = Priority,
			Specialist = Priority,

			/// <summary>
			/// Above priority, below highest: a provider made for exactly this request, preferred over
			/// a provider that claims every request in full.
			/// </summary>
			Optimum = 3500,
			PerfectFit = Optimum,
			Perfect = Optimum,
			Excellent = Optimum,
			Exceptional = Optimum,
		}

		public int Merit { get; }
		public ServiceMerit(int merit)
		{
			Merit = merit;
		}

		public ServiceMerit(MeritEnum merit) : this((int)merit)
		{
		}

		/// <summary>
		/// Strictly greater, so equal merits never prefer one over the other.
		/// </summary>
		public bool IsPreferredOver(ServiceMerit other) => Merit > other.Merit;

		/// <summary>
		/// Only positive merit counts as capable; zero and negative values mean uncapable.
		/// </summary>
		public bool IsCapable => Merit > 0;

		public int CompareTo(ServiceMerit other) => Merit.CompareTo(other.Merit);

		public static readonly ServiceMerit Uncapable = new ServiceMerit(MeritEnum.Uncapable);
		public static readonly ServiceMerit Fallback = new ServiceMerit(MeritEnum.Fallback);
		public static readonly ServiceMerit Normal = new ServiceMerit(MeritEnum.Normal);
		public static readonly ServiceMerit Priority = new ServiceMerit(MeritEnum.Priority);
	}
}
