// Stand-in for Microsoft.Xaml.Behaviors.Interaction (XAML behaviors library): the attached
// Behaviors and Triggers collections of an element. Reading one creates it on first use; the
// collection is attached to the element, so that each behavior or trigger added to it attaches.
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
	/// <summary>
	/// The attached behaviors and triggers of elements (XAML: <c>b:Interaction.Behaviors</c>,
	/// <c>b:Interaction.Triggers</c>).
	/// </summary>
	public static class Interaction
	{
		// Registered under another name than the XAML property, so that the XAML reader goes
		// through GetBehaviors/GetTriggers (which create the collection) and adds to it.

		/// <summary>Identifies the attached Behaviors collection.</summary>
		public static readonly DependencyProperty BehaviorsProperty =
			DependencyProperty.RegisterAttached("ShadowBehaviors", typeof(BehaviorCollection), typeof(Interaction), new FrameworkPropertyMetadata(null, OnCollectionChanged));

		/// <summary>Identifies the attached Triggers collection.</summary>
		public static readonly DependencyProperty TriggersProperty =
			DependencyProperty.RegisterAttached("ShadowTriggers", typeof(TriggerCollection), typeof(Interaction), new FrameworkPropertyMetadata(null, OnCollectionChanged));

		/// <summary>
		/// The behaviors attached to <paramref name="obj"/>; created and attached on first use.
		/// </summary>
		public static BehaviorCollection GetBehaviors(DependencyObject obj)
		{
			var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
			if (behaviors == null)
			{
				behaviors = new BehaviorCollection();
				obj.SetValue(BehaviorsProperty, behaviors);
			}
			return behaviors;
		}

		/// <summary>
		/// The triggers attached to <paramref name="obj"/>; created and attached on first use.
		/// </summary>
		public static TriggerCollection GetTriggers(DependencyObject obj)
		{
			var triggers = (TriggerCollection)obj.GetValue(TriggersProperty);
			if (triggers == null)
			{
				triggers = new TriggerCollection();
				obj.SetValue(TriggersProperty, triggers);
			}
			return triggers;
		}

		private static void OnCollectionChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			var oldCollection = (IAttachedObject)e.OldValue;
			var newCollection = (IAttachedObject)e.NewValue;
			if (ReferenceEquals(oldCollection, newCollection))
			{
				return;
			}
			if (oldCollection?.AssociatedObject != null)
			{
				oldCollection.Detach();
			}
			if (newCollection != null && obj != null)
			{
				newCollection.Attach(obj);
			}
		}
	}
}
