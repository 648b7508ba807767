namespace RENVETIX.ElsaTia.UI {
	using System;
	using System.Collections.Generic;
	using System.Windows.Threading;
	using Common;
	using Common.Collections;

	/// <summary>
	/// Represents a background task.
	/// </summary>
	/// <seealso cref="System.IEquatable{BackgroundTask}" />
	public abstract class BackgroundTask : IEquatable<BackgroundTask> {
		/// <summary>
		/// Gets a hash code used for comparison.
		/// </summary>
		/// <returns>
		/// A hashcode unique for the task.
		/// </returns>
		protected abstract int GetHashCodeOverride();

		/// <summary>
		/// Determines if this task is equal to another.
		/// </summary>
		/// <param name="other">The other task with which to compare.</param>
		/// <returns><see langword="true"/> if equal.</returns>
		protected abstract bool EqualsOverride(BackgroundTask other);

		/// <summary>
		/// Performs the task.
		/// </summary>
		protected abstract void ExecuteOverride();

		/// <summary>
		/// Gets a hash code appropriate for this object.
		/// </summary>
		/// <returns>
		/// A hash code.
		/// </returns>
		public override int GetHashCode()
			=> this.GetHashCodeOverride();

		/// <summary>
		/// Determines if this task is equal to another.
		/// </summary>
		/// <param name="other">The other task with which to compare.</param>
		public bool Equals(BackgroundTask other) {
			if (other is null)
				return false;
			if (ReferenceEquals(other, this))
				return true;
			if (this.GetType() != other.GetType())
				return false;
			return this.EqualsOverride(other);
		}

		/// <summary>
		/// Determines if this task is equal to another object.
		/// </summary>
		/// <param name="obj">The object with which to compare.</param>
		public override bool Equals(object obj) {
			if (!(obj is BackgroundTask))
				return false;
			return this.Equals((BackgroundTask)obj);
		}

		/// <summary>
		/// A comparer that evaluates two background tasks to determine if they are equal and
		/// can be considered a repeated task.
		/// </summary>
		public static bool operator ==(BackgroundTask left, BackgroundTask right) {
			var leftIsNull = left is null;
			var rightIsNull = right is null;
			if (leftIsNull && rightIsNull)
				return true;
			if (leftIsNull || rightIsNull)
				return false;
			return left.Equals(right);
		}

		/// <summary>
		/// A comparer that evaluates two background tasks to determine if they are not equal.
		/// </summary>
		public static bool operator !=(BackgroundTask left, BackgroundTask right)
			=> !(left == right);

		internal bool IsCancelled { get; private set; }

		/// <summary>
		/// Cancels the task from running any further.
		/// </summary>
		public void Cancel()
			=> this.Cancel(null);

		private void Cancel(BackgroundTask byTask) {
			this.IsCancelled = true;
			this.Cancelled(byTask);
		}

		/// <summary>
		/// A notification of when the task is cancelled from running further.
		/// </summary>
		/// <param name="byTask">
		/// The task that caused the current task to be cancelled.  Can be <see langword="null"/>.
		/// </param>
		protected virtual void Cancelled(BackgroundTask byTask) { }

		internal void Execute()
			=> this.ExecuteOverride();

		internal bool CheckForCancel(BackgroundTask other) {
			if (this.Equals(other)) {
				this.Cancel(other);
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Runs background tasks on a dispatcher; a task runs only if it is still in the pending set
	/// and not cancelled when its turn comes.
	/// </summary>
	internal sealed class BackgroundTaskManager {
		private readonly Dispatcher Dispatcher;

		private readonly HashSet<BackgroundTask> EnqueuedTasks;

		public BackgroundTaskManager(Dispatcher dispatcher) {
			// The set compares by reference, so equal tasks can be queued side by side; value
			// equality is used only to cancel older duplicates.
			this.EnqueuedTasks = new HashSet<BackgroundTask>(IdentityComparer<BackgroundTask>.Default);
			this.Dispatcher = dispatcher;
		}

		public void EnqueueTask(BackgroundTask task, bool cancelExisting, DispatcherPriority priority) {
			Contract.RequiresNotNull(task, nameof(task));

			lock (this.EnqueuedTasks) {
				// Each queued task equal to the new one is marked cancelled and dropped, so only
				// the latest of a repeated request runs.
				if (cancelExisting)
					this.EnqueuedTasks.RemoveWhere(each => each.CheckForCancel(task));

				this.EnqueuedTasks.Add(task);
			}

			// Queued outside the lock; the task may already be removed by a later cancelling
			// enqueue before it runs.
			this.Dispatcher.InvokeAsync(() => this.ExecuteTask(task), priority);
		}

		private void ExecuteTask(BackgroundTask task) {
			lock (this.EnqueuedTasks) {
				// A task removed by cancellation is no longer in the set and is skipped here.
				if (!this.EnqueuedTasks.Remove(task))
					return;
			}

			if (task.IsCancelled)
				return;

			task.Execute();
		}
	}
}
