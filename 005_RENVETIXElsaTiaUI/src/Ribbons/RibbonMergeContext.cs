/*
 * Records the changes made while merging ribbon content so that they can be reversed later. The
 * changes are items and command bindings moved from a source list into a target list, values to
 * put back on tabs' Group property, and input bindings taken from one ribbon onto an owner
 * element. LogItems and LogCommandBindings each store one UndoInformation per non-empty batch.
 * UndoMerge replays those records and then clears them, so a second call finds nothing to undo.
 * Input bindings are handled apart from this: LogInputBindings keeps only the latest source ribbon
 * with a snapshot of its bindings, and UndoInputBindings hands them back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;

using Fluent;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Ribbons {
	/// <summary>Context containing information on how tabs were merged into the ribbon. Can be used to undo changes.</summary>
	public class RibbonMergeContext {
		/// <summary>Interface to be implemented by ribbon items that accept <see cref="InputBinding"/> such as
		/// <see cref="RibbonButtonBase"/>.</summary>
		public interface IInputBindingAwareItem {
			/// <summary>Gets or sets <see cref="T:RENVETIX.ElsaTia.UI.Ribbons.MergedInputBindings"/> for this item.</summary>
			/// <value>The merged input bindings.</value>
			MergedInputBindings MergedInputBindings { get; set; }
		}

		/// <summary>
		/// One logged batch of items moved from Source into Target. Undo moves each item back in
		/// logged order, after restoring the name scope the item had when the batch was logged.
		/// </summary>
		private class UndoInformation<TCollection, TItem> where TCollection : IList {
			public TCollection Target { get; }

			public TCollection Source { get; }

			public List<TItem> Items { get; }

			public List<INameScope> NameScopes { get; }

			public UndoInformation(TCollection target, TCollection source, IEnumerable<TItem> items) {
				this.Target = target;
				this.Source = source;
				// Materializes the sequence once, so a lazy query is not re-enumerated at undo
				// time.
				this.Items = new List<TItem>(items);
				// Kept index-aligned with Items; non-DependencyObject items get a null entry,
				// which Undo skips by the type check.
				this.NameScopes = this.Items.Select(item => GetNameScope(item)).ToList();
			}

			public void Undo() {
				for (int i = 0; i < Items.Count; i++) {
					var item = Items[i];
					if (item is DependencyObject)
						NameScope.SetNameScope(item as DependencyObject, NameScopes[i]);
					Target.Remove(item);
					Source.Add(item);
				}
			}

			private static INameScope GetNameScope(TItem item) {
				return item is DependencyObject ? NameScope.GetNameScope(item as DependencyObject) : null;
			}
		}

		/// <summary>Tab selected before merge.</summary>
		public string PreviouslySelectedTab { get; internal set; }

		/// <summary>
		/// Item batches, replayed by UndoMerge in the order they were logged.
		/// </summary>
		private readonly List<UndoInformation<IList, object>> Items = new List<UndoInformation<IList, object>>();

		private readonly List<UndoInformation<CommandBindingCollection, CommandBinding>> CommandBindings =
			new List<UndoInformation<CommandBindingCollection, CommandBinding>>();

		/// <summary>
		/// Pairs of a tab with the value UndoMerge writes back into its Group property.
		/// </summary>
		private readonly List<System.Tuple<RibbonTabItem, object>> ContextualGroups = new List<System.Tuple<RibbonTabItem,
			object>>();

		internal void LogItems(IList target, IList source, IEnumerable<object> items) {
			Contract.RequiresNotNull(target, "target");
			Contract.RequiresNotNull(source, "source");
			// A null or empty batch produces no record, so Undo never runs on an empty list.
			if (items == null || !items.Any()) return;
			Items.Add(new UndoInformation<IList, object>(target, source, items));
		}

		internal void LogContextualGroup(RibbonTabItem tab, object value) {
			ContextualGroups.Add(Tuple.Create(tab, value));
		}

		internal void LogCommandBindings(CommandBindingCollection target, CommandBindingCollection source,
			IEnumerable<CommandBinding> items) {
			Contract.RequiresNotNull(target, "target");
			Contract.RequiresNotNull(source, "source");
			if (items == null || !items.Any()) return;
			CommandBindings.Add(new UndoInformation<CommandBindingCollection, CommandBinding>(target, source, items));
		}

		/// <summary>
		/// Items are undone first, then command bindings, then contextual groups. Each list is
		/// cleared after replay, so calling this again is harmless.
		/// </summary>
		internal void UndoMerge() {
			foreach (var item in Items) item.Undo();
			Items.Clear();
			foreach (var binding in CommandBindings) binding.Undo();
			CommandBindings.Clear();
			// SetCurrentValue changes the effective value without replacing a binding or style set
			// on GroupProperty.
			foreach (var group in ContextualGroups) group.Item1.SetCurrentValue(RibbonTabItem.GroupProperty, group.Item2);
			ContextualGroups.Clear();
		}

		/// <summary>Merged input bindings.</summary>
		public class MergedInputBindings {
			/// <summary>
			/// The element whose InputBindings collection Enable and Disable change; this is the
			/// owner, not the ribbon.
			/// </summary>
			private readonly UIElement Target;
			private readonly List<InputBinding> InputBindings = new List<InputBinding>();

			/// <summary>Creates new instance based on the specified values.</summary>
			/// <param name="target">Target ribbon.</param>
			/// <param name="targetOwner">Owner for <see cref="Fluent.Ribbon.InputBindings"/> property.</param>
			public MergedInputBindings(Fluent.Ribbon target, UIElement targetOwner) {
				Contract.RequiresNotNull(targetOwner, "targetOwner");
				Contract.RequiresNotNull(target, "target");
				this.Target = targetOwner;
				// Starts with the target ribbon's own bindings, so enabling restores them
				// alongside any bindings merged in later.
				AddBindings(target.InputBindings.OfType<InputBinding>());
			}

			internal void AddBindings(IEnumerable<InputBinding> bindings) {
				Contract.RequiresNotNull(bindings, "bindings");
				InputBindings.AddRange(bindings.ExceptNulls());
			}

			internal void RemoveBindings(IEnumerable<InputBinding> bindings) {
				Contract.RequiresNotNull(bindings, "bindings");
				InputBindings.RemoveRange(bindings.ExceptNulls());
			}

			/// <summary>Enables input bindings.</summary>
			public void EnableBindings() {
				// Adds only bindings the owner does not already hold, once each. For example, with
				// the list {A, B, B} and the owner holding {A}, only B is added, a single time.
				Target.InputBindings.AddRange(InputBindings.Except(Target.InputBindings.OfType<InputBinding>()).Distinct());
			}

			/// <summary>Disables input bindings.</summary>
			public void DisableBindings() {
				Target.InputBindings.RemoveRange(InputBindings);
			}
		}

		/// <summary>
		/// Holds only the most recent source ribbon and its binding snapshot; each LogInputBindings
		/// call replaces it.
		/// </summary>
		private Tuple<Fluent.Ribbon, InputBinding[]> InputBindings;

		internal void LogInputBindings(Fluent.Ribbon source, Fluent.Ribbon target, UIElement targetOwner) {
			// Snapshot taken now, so later changes to the source collection do not change what is
			// handed back.
			var inputBindings = source.InputBindings.OfType<InputBinding>().ToArray();
			// Only owners implementing IInputBindingAwareItem track merged bindings; the set is
			// created on first use from the target ribbon.
			if (targetOwner is IInputBindingAwareItem bindableItem) {
				if (bindableItem.MergedInputBindings == null)
					bindableItem.MergedInputBindings = new MergedInputBindings(target, targetOwner);
				bindableItem.MergedInputBindings.AddBindings(inputBindings);
			}
			InputBindings = Tuple.Create(source, inputBindings);
		}

		internal void UndoInputBindings(UIElement targetOwner) {
			// Nothing was logged, so there is nothing to return.
			if (InputBindings == null) return;
			(targetOwner as IInputBindingAwareItem)?.MergedInputBindings?.RemoveBindings(InputBindings.Item2);
			// Bindings are removed from the owner before they are added back to the source ribbon
			// they came from.
			foreach (var binding in InputBindings.Item2) targetOwner.InputBindings.Remove(binding);
			InputBindings.Item1.InputBindings.AddRange(InputBindings.Item2);
		}
	}
}
