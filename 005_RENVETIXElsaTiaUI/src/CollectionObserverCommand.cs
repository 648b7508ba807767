/*
 * A command that raises CanExecuteChanged when its Subject collection is replaced and on every
 * change inside the current collection. It listens through CollectionChangedEventManager, a weak
 * event manager, so the collection does not keep the command alive.
 */
namespace RENVETIX.ElsaTia.UI {
	using System.Collections.Specialized;
	using System.Windows;
	using Common;

	public class CollectionObserverCommand : ObserverCommand {
		private readonly object SyncLock = new object();

		public static readonly DependencyProperty SubjectProperty =
			DependencyProperty.Register(nameof(Subject), typeof(INotifyCollectionChanged), typeof(CollectionObserverCommand), new PropertyMetadata(null, OnSubjectChanged));

		/// <summary>
		/// Holds the collection currently listened to, so that its handler can be removed when
		/// Subject changes.
		/// </summary>
		private INotifyCollectionChanged _Subject;

		public INotifyCollectionChanged Subject {
			get => (INotifyCollectionChanged)this.GetValue(SubjectProperty);
			set => this.SetValue(SubjectProperty, value);
		}

		private static void OnSubjectChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((CollectionObserverCommand)d).OnSubjectChanged(
				(INotifyCollectionChanged)e.OldValue,
				(INotifyCollectionChanged)e.NewValue
			);
		}

		private void OnSubjectChanged(INotifyCollectionChanged oldValue, INotifyCollectionChanged value)
		{
			lock (this.SyncLock) {
				// Setting the same collection again neither changes the handlers nor raises
				// CanExecuteChanged.
				if (this._Subject == value)
					return;

				if (this._Subject != null)
					CollectionChangedEventManager.RemoveHandler(this._Subject, this.Subject_CollectionChanged);
				this._Subject = value;
				if (this._Subject != null)
					CollectionChangedEventManager.AddHandler(this._Subject, this.Subject_CollectionChanged);
			}
			// Raised outside the lock, so handlers never run while the lock is held.
			this.OnCanExecuteChanged();
		}

		private void Subject_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => this.OnCanExecuteChanged();
	}
}
