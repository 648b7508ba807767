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
