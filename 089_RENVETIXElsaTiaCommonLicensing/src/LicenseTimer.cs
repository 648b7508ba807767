/*
 * Schedules lease renewal and warning runs for a license manager with a single one-shot
 * System.Timers.Timer. Schedule reads the manager's lease and clock, picks the earliest pending
 * event (renew, about-to-expire, expired, unusable), clamps the delay and arms the timer. When it
 * elapses, OnTimerElapsed records LastRun and calls the manager's OnTimerWorker. Because the timer
 * never re-arms by itself, the next run only happens through another Schedule or Resume. Pause and
 * Resume nest through PauseCount, and all state changes happen under a lock on the Timer instance.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.Core.Common;
using System;

namespace RENVETIX.ElsaTia.Common.Licensing;

public sealed class LicenseTimer : IDisposable
{
	private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

	/// <summary>
	/// These durations are in milliseconds, the unit System.Timers.Timer intervals use; OneHour is
	/// 3,600,000.
	/// </summary>
	private const double OneMinute = 1000 * 60;

	private const double OneHour = OneMinute * 60;

	private const double OneDay = OneHour * 24;

	private const double OneWeek = OneDay * 7;

	/// <summary>
	/// Never assigned, so it holds default(DateTime). It is the sentinel for "no run scheduled" in
	/// NextRun and "never ran" in LastRun.
	/// </summary>
	private static DateTime TimerStopped;

	/// <summary>
	/// This is the time when the next license renewal will occur as predicted by the last evaluation of the license lease. It might change if the lease is renewed or invalidated. This only affects internal behavior. There is no event.
	/// </summary>
	public DateTime NextRun { get; private set; }

	/// <summary>
	/// Flags set by Schedule for the events the pending run covers. Stop resets them to None.
	/// </summary>
	public RunReason NextRunReason { get; private set; }

	/// <summary>
	/// This is the time of the last timer run.
	/// </summary>
	public DateTime LastRun { get; private set; }

	public DateTime RenewRun { get; private set; }

	/// <summary>
	/// Each of these records the lease time last folded into a scheduled run. Schedule skips a
	/// warning time equal to its record, so each distinct warning time is flagged once. RenewRun is
	/// recorded but never compared.
	/// </summary>
	public DateTime AboutToExpireWarningRun { get; private set; }

	public DateTime ExpiredWarningRun { get; private set; }
	
	public DateTime UnusableWarningRun { get; private set; }

	/// <summary>
	/// This interval is used if ACO is down and we receive no new license lease
	/// </summary>
	private const double NoLicenseRetryInterval = OneHour * 6;

	//This interval is used if we have a license lease, but it is not valid. We get right back to it. Hopefully, things have fixed themselves.
	private const double LicenseUnusableRetryInterval = OneMinute * 5; 

	/// <summary>
	/// One-shot, because AutoReset is false. It also serves as the lock object (see SyncLock).
	/// </summary>
	internal readonly System.Timers.Timer Timer;

	/// <summary>
	/// Lower bound in ms for Schedule's delay, so an overdue event still waits 5 seconds.
	/// </summary>
	public double MinimumTimerInterval { get; set; } = (double)5000;

	/// <summary>
	/// 21 days, which is 1,814,400,000 ms and still fits in int arithmetic.
	/// </summary>
	public double MaximumTimerInterval { get; set; } = 1000*60*60*24*21;

	private readonly IReferringLicenseManager ReferringLicenseManager;

	internal interface IReferringLicenseManager
	{
		/// <summary>
		/// Called when the timer is supposed to be called.
		/// </summary>
		/// <param name="preferredPoolId"></param>
		void OnTimerWorker(string preferredPoolId);

		/// <summary>
		/// The current lease.
		/// </summary>
		Lease Lease { get; }

		/// <summary>
		/// Schedule's clock. Adding 1 ms to it makes an event due exactly now count as already
		/// past.
		/// </summary>
		DateTime GetNow();
		double GraceSeconds { get; }
	}

	private readonly string LogPrefix;

	internal LicenseTimer(IReferringLicenseManager referringLicenseManager, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int callerLineNumber = 0)
	{
		// The manager's hash code in 8 hex digits tells the logs of different timer instances
		// apart.
		LogPrefix = StringExtensions.CreateLogPrefix(sourceFilePath, callerLineNumber, $"->{referringLicenseManager.GetHashCode():X8}");

		if (Log.IsTraceEnabled)
		{
			Log.Trace(LogPrefix);
		}

		ReferringLicenseManager = referringLicenseManager;

		// Created disabled, so nothing fires until Schedule or Resume starts it.
		Timer = new System.Timers.Timer
		{
			AutoReset = false,
			Enabled = false
		};

		Timer.Elapsed += OnTimerElapsed;
	}

	private void OnTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
	{
		if (Log.IsTraceEnabled)
		{
			Log.Trace("{LogPrefix} Updating lastRun", LogPrefix);
		}

		lock (SyncLock)
		{
			// An elapse may already be in flight when Pause stops the timer, so it is dropped here
			// rather than run.
			if (PauseCount > 0)
			{
				if (Log.IsTraceEnabled)
				{
					Log.Trace("{LogPrefix} Timer has been paused", LogPrefix);
				}

				return;
			}

			DateTime oldLastRun = LastRun;
			// Takes the later of the wall clock and the planned NextRun. If the timer fires
			// slightly early, LastRun still reaches the planned time, which keeps Schedule's check
			// "unusableAt <= LastRun" true.
			LastRun = DateTime.UtcNow > NextRun ? DateTime.UtcNow : NextRun;

			if (Log.IsTraceEnabled)
			{
				Log.Trace("{LogPrefix} lastRun was {LastRunToLocalTime1}, is now {LastRunToLocalTime2}", LogPrefix, oldLastRun.ToLocalTimeRoundTrip(), LastRun.ToLocalTimeRoundTrip());
			}
		}

		if (Log.IsTraceEnabled)
		{
			Log.Trace("{LogPrefix} Updated lastRun, calling OnTimerWorker on referringLicenseManager", LogPrefix);
		}

		// Called outside the lock, so Schedule, Pause or Stop on other threads are not blocked
		// while the worker runs.
		ReferringLicenseManager.OnTimerWorker(PreferredPoolId);

		if (Log.IsTraceEnabled)
		{
			Log.Trace("{LogPrefix} Called OnTimerWorker on referringLicenseManager", LogPrefix);
		}
	}

	internal void Schedule(string preferredPoolId)
	{
		lock (SyncLock)
		{
			var now = ReferringLicenseManager.GetNow().AddMilliseconds(1);
			// MaxValue stands in for a Never time, so it loses every "earlier than" comparison
			// below.
			var farAway = DateTime.MaxValue;

			DateTime nextRun;
			RunReason nextRunReason;

			var lease = ReferringLicenseManager.Lease;

			if (lease == null)
			{
				Log.Error("{LogPrefix} No lease found", LogPrefix);

				nextRun = now.AddMilliseconds(NoLicenseRetryInterval);
				nextRunReason = RunReason.NoLicenseRetry;

			}
			else
			{
				var renew = lease.RenewAt.IsNever() ? farAway : lease.RenewAt;
				var warnAt = lease.WarningAt.IsNever() ? farAway : lease.WarningAt;
				var expireAt = lease.ExpirationAt.IsNever() ? farAway : lease.ExpirationAt;
				var unusableAt = lease.UnusableAt.IsNever() ? farAway : lease.UnusableAt;

				var graceSeconds = ReferringLicenseManager.GraceSeconds;

				Log.Info("{LogPrefix} renew: {RenewToLocalTime}, warnAt: {WarnAtToLocalTime}, expiredAt: {ExpireAtToLocalTime}, unusableAt: {UnusableAtToLocalTime}"
					, LogPrefix, renew.ToLocalTimeRoundTrip(), warnAt.ToLocalTimeRoundTrip(), expireAt.ToLocalTimeRoundTrip(), unusableAt.ToLocalTimeRoundTrip());

				// The unusable time has passed and a run has already happened at or after it, so
				// that warning was delivered. From here the timer only retries every 5 minutes.
				if (unusableAt < now && LastRun != TimerStopped && unusableAt <= LastRun)
				{
					Log.Error("{LogPrefix} The lease is fully expired and unusable ({UnusableAtToLocalTime}). However, we still try once in a while", LogPrefix, unusableAt.ToLocalTimeRoundTrip());
					nextRun = now.AddMilliseconds(LicenseUnusableRetryInterval);
					nextRunReason = RunReason.LicenseUnusableRetry;
				}
				else
				{
					//Proceed with license renewal
					if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} We have a lease and it is still OK", LogPrefix);

					//Hard protection against renew times in the past
					if (renew < now)
					{
						if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} renew {RenewToLocalTime} < now {NowToLocalTime}", LogPrefix, renew.ToLocalTimeRoundTrip(), now.ToLocalTimeRoundTrip());

						// Rebuilds renew from the lease's own interval. For example, with issued
						// 08:00, renewAt 09:00 and now 10:00, renew becomes 11:00.
						if (!lease.IssuedAt.IsNever() && !lease.RenewAt.IsNever())
						{
							renew = now.Add(lease.RenewAt.Subtract(lease.IssuedAt));
							if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} The renew time has passed. This is an indication of failed renewal, therefore we must calculate a synthetic renew interval {RenewToLocalTime}", LogPrefix, renew.ToLocalTimeRoundTrip());
						}

						// This is still past when IssuedAt or RenewAt is Never, or when RenewAt is
						// not after IssuedAt.
						if (renew < now)
						{
							Log.Fatal("{LogPrefix} ACO returned an invalid renew time {RenewToLocalTime}", LogPrefix, renew.ToLocalTimeRoundTrip());
							renew = now.AddMilliseconds(LicenseUnusableRetryInterval);
						}
					}

					// nextRun becomes the earliest of renew and every warning time not yet
					// recorded as delivered.
					nextRun = renew;
					nextRunReason = RunReason.None; 

					if (warnAt != AboutToExpireWarningRun && warnAt < nextRun)
					{
						nextRun = warnAt;
						if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Set nextRun to {NextRunToLocalTime}", LogPrefix, nextRun.ToLocalTimeRoundTrip());
					}

					if (expireAt != ExpiredWarningRun && expireAt < nextRun)
					{
						nextRun = expireAt;
						if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Set nextRun to {NextRunToLocalTime}", LogPrefix, nextRun.ToLocalTimeRoundTrip());
					}

					if (unusableAt != UnusableWarningRun && unusableAt < nextRun)
					{
						nextRun = unusableAt;
						if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Set nextRun to {NextRunToLocalTime}", LogPrefix, nextRun.ToLocalTimeRoundTrip());
					}

					if (nextRun < now)
					{
						nextRun = now;
						Log.Warn("{LogPrefix} nextRun was in past, setting to now {NowToLocalTime}", LogPrefix, now.ToLocalTimeRoundTrip());
					}

					// Flags every event due at or before the chosen run, so several can share one
					// run. For example, renew and warnAt both at 11:00 give
					// RenewLease|AboutToExpireWarning, which is 3.
					if (renew <= nextRun)
					{
						RenewRun = renew;
						nextRunReason |= RunReason.RenewLease;
						if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Set RenewRun to {RenewToLocalTime}", LogPrefix, renew.ToLocalTimeRoundTrip());
					}

					if (warnAt <= nextRun && warnAt != AboutToExpireWarningRun)
					{
						AboutToExpireWarningRun = warnAt;
						nextRunReason |= RunReason.AboutToExpireWarning;
						if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Set AboutToExpireWarningRun to {WarnAtToLocalTime}", LogPrefix, warnAt.ToLocalTimeRoundTrip());
					}

					if (expireAt <= nextRun && expireAt != ExpiredWarningRun)
					{
						ExpiredWarningRun = expireAt;
						nextRunReason |= RunReason.ExpiredWarning;
						if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Set ExpiredWarningRun to {ExpireAtToLocalTime}", LogPrefix, expireAt.ToLocalTimeRoundTrip());
					}

					if (unusableAt <= nextRun && unusableAt != UnusableWarningRun)
					{
						UnusableWarningRun = unusableAt;
						nextRunReason |= RunReason.UnusableWarning;
						if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Set UnusableWarningRun to {UnusableAtToLocalTime}", LogPrefix, unusableAt.ToLocalTimeRoundTrip());
					}


					// This happens only when renew is Never and each warning time is Never or
					// already delivered.
					if (nextRun == farAway)
					{
						nextRun = now.AddMilliseconds(LicenseUnusableRetryInterval);
						nextRunReason = RunReason.LicenseUnusableRetry;
						Log.Warn("{LogPrefix} The lease is fully expired and unusable. Set nextRun to {NextRunToLocalTime}", LogPrefix, nextRun.ToLocalTimeRoundTrip());
					}

					//Add grace period
					else if (graceSeconds > 0)
					{
						// Grace moves the run to just after the event time, not onto it.
						nextRun = nextRun.AddSeconds(graceSeconds);
						if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Added {GraceSeconds} grace seconds to nextRun {NextRunToLocalTime}", LogPrefix, graceSeconds, nextRun.ToLocalTimeRoundTrip());
					}
				}
			}

			// For example, a nextRun 1 h 30 s after now gives 3,630,000 ms. A run that is due now
			// gives 5000.
			var nextWakeUpInterval = MathExtensions.Clamp(nextRun.Subtract(now).TotalMilliseconds, MinimumTimerInterval, MaximumTimerInterval);

			// NextRun is the clamped time actually armed, which can differ from the local nextRun.
			NextRun = now.AddMilliseconds(nextWakeUpInterval);
			NextRunReason = nextRunReason;
			PreferredPoolId = preferredPoolId;

			Log.Info("{LogPrefix} Expected next timer run: {MillisecondsToStart} ms, approx. {DateTimeNowAddMillisecondsMillisecondsToStartToLocalTime}, Reason: {NextRunReason}", LogPrefix, nextWakeUpInterval,
				DateTime.Now.AddMilliseconds(nextWakeUpInterval).ToLocalTimeRoundTrip(), NextRunReason);

			Timer.Interval = nextWakeUpInterval;
			Timer.Start();
		}
	}

	/// <summary>
	/// Setting the sentinel makes Resume and ShouldCallTimerAfterNetworkBecameOnline treat the
	/// timer as unscheduled until Schedule runs again.
	/// </summary>
	internal void Stop()
	{
		lock (SyncLock)
		{
			if (Log.IsTraceEnabled)
			{
				Log.Trace("{LogPrefix} Stopping lease renewal timer", LogPrefix);
			}

			Timer.Stop();

			NextRun = TimerStopped;
			NextRunReason = RunReason.None;
		}
	}

	/// <summary>
	/// Returns true only when a run is planned and the timer is counting down. It is false while
	/// paused and after a one-shot elapse that has not yet been rescheduled.
	/// </summary>
	internal bool ShouldCallTimerAfterNetworkBecameOnline()
	{
		lock (SyncLock)
		{
			if (NextRun == TimerStopped)
			{
				Log.Info("{LogPrefix} No next run scheduled", LogPrefix);
				return false;
			}

			if (!Timer.Enabled)
			{
				Log.Info("{LogPrefix} Timer is disabled", LogPrefix);
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// The same lock guards Schedule, Stop, Pause, Resume and the elapse handler.
	/// </summary>
	private object SyncLock => Timer;

	/// <summary>
	/// Also true after the timer has fired and before it is rescheduled, since the one-shot timer
	/// is then disabled while NextRun is kept.
	/// </summary>
	public bool IsPaused => !Timer.Enabled && NextRun != TimerStopped;

	/// <summary>
	/// Nested Pause calls each add one. The timer restarts only when the count returns to zero.
	/// </summary>
	public int PauseCount { get; private set; }

	/// <summary>
	/// Keeps NextRun and NextRunReason, so Resume can re-arm for the same planned time.
	/// </summary>
	public void Pause()
	{
		lock (SyncLock)
		{
			PauseCount++;
			Log.Info("{LogPrefix} Pausing lease renewal timer. It was supposed to run: {NextRunToLocalTime}, Reason: {NextRunReason}. Current pause count: {PauseCount}", LogPrefix, NextRun.ToLocalTimeRoundTrip(), NextRunReason, PauseCount);
			Timer.Stop();
		}

	}

	public string PreferredPoolId { get; private set; }

	/// <summary>
	/// forceResume ends all nested pauses at once.
	/// </summary>
	public void Resume(bool forceResume = false)
	{
		lock (SyncLock)
		{
			if (forceResume)
			{
				PauseCount = 0;
			}
			else
			{
				PauseCount--;
			}

			// An unbalanced Resume would otherwise push the count below zero.
			if (PauseCount < 0)
			{
				PauseCount = 0;
			}

			Log.Info("{LogPrefix} Resuming lease renewal timer. It is supposed to run: {NextRunToLocalTime}, Reason: {NextRunReason}. Current pause count: {PauseCount}", LogPrefix, NextRun.ToLocalTimeRoundTrip(), NextRunReason, PauseCount);

			if (PauseCount == 0 && NextRun != TimerStopped)
			{
				double interval;

				// Uses UtcNow, not the manager's GetNow, matching the elapse handler.
				var now = DateTime.UtcNow;
				if (now < NextRun)
				{
					interval = (NextRun - now).TotalMilliseconds;
				}
				else
				{
					interval = 0;
				}

				//Clamp here to get rid of potentially timer value being changed by OnTimerElapsed between time check and starting the Timer
				interval = MathExtensions.Clamp(interval, 1000, MaximumTimerInterval);
				// The floor of 1000 means an overdue run fires one second after resuming.
				Timer.Interval = interval;

				Log.Info("{LogPrefix} Lease will be auto-renewed in {IntervalToHumanReadableTime}...", LogPrefix, interval.ToHumanReadableTime());

				Timer.Start();
			}
		}
	}

	/// <summary>
	/// Flags, so one run can carry several reasons. NoLicenseRetry and LicenseUnusableRetry replace
	/// the other flags rather than being combined with them.
	/// </summary>
	[Flags]
	public enum RunReason
	{
		None = 0,
		RenewLease = 1,
		AboutToExpireWarning = 2,
		ExpiredWarning = 4,
		UnusableWarning = 8,
		NoLicenseRetry = 16,
		LicenseUnusableRetry = 32
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	~LicenseTimer()
	{
		Dispose(false);
	}

	private bool Disposed;

	/// <summary>
	/// Repeated calls do nothing, because the Disposed flag is set at the end.
	/// </summary>
	private void Dispose(bool disposing)
	{
		Contract.ParameterNotUsed(disposing);

		if (Disposed)
		{
			return;
		}

		// Stopping first means no new elapse is armed before the handler is detached.
		Stop();

		Timer.Elapsed -= OnTimerElapsed;

		if (Log.IsTraceEnabled)
		{
			Log.Trace("{LogPrefix} Disposed", LogPrefix);
		}

		Disposed = true;
	}
}
