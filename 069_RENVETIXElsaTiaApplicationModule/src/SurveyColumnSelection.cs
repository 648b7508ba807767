using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey;

/// <summary>
/// Collects the selected answer columns of a survey document: the committed column
/// keys, a live range preview, and the <see cref="Anchor"/> the next range extension
/// grows from.
/// </summary>
/// <remarks>
/// <para>Instances are immutable snapshots; every transition
/// (<see cref="SurveyColumnSelectionRule"/>) returns a new instance.</para>
/// <para>The committed and live selections are kept apart: a read gets them merged
/// (<see cref="ToSet"/>), the committed part alone is available through
/// <see cref="ToCommittedSet"/>.</para>
/// </remarks>
internal sealed class SurveyColumnSelection
{
	/// <summary>Marks "no anchor yet".</summary>
	internal const int NoAnchor = -1;

	/// <summary>
	/// The committed and live sets may overlap; readers merge them, so a key in both counts once.
	/// </summary>
	private readonly HashSet<int> _committed;
	private readonly HashSet<int> _live;

	/// <param name="committed">The committed selection.</param>
	/// <param name="live">The live (provisional) selection; may overlap the committed one.</param>
	/// <param name="anchor">The anchor key for range extension, or <see cref="NoAnchor"/>.</param>
	internal SurveyColumnSelection(HashSet<int> committed, HashSet<int> live, int anchor)
	{
		// Null sets become empty sets, so Contains and IsEmpty never see null.
		_committed = committed ?? new HashSet<int>();
		_live = live ?? new HashSet<int>();
		Anchor = anchor;
	}

	/// <summary>
	/// Gets the anchor key that the next range extension grows from, or
	/// <see cref="NoAnchor"/> when there is none.
	/// </summary>
	internal int Anchor { get; }

	/// <summary>
	/// Gets a value indicating whether nothing is selected - neither committed nor live.
	/// </summary>
	internal bool IsEmpty => _committed.Count == 0 && _live.Count == 0;

	/// <summary>
	/// Gets a value indicating whether the column identified by <paramref name="columnKey"/>
	/// is part of the current selection (committed or live).
	/// </summary>
	internal bool Contains(int columnKey) => _committed.Contains(columnKey) || _live.Contains(columnKey);

	/// <summary>
	/// Gets the merged selected column keys - the committed set plus the live preview -
	/// in a new set the caller may freely mutate.
	/// </summary>
	internal HashSet<int> ToSet()
	{
		HashSet<int> merged = new(_committed);
		merged.UnionWith(_live);
		return merged;
	}

	/// <summary>
	/// Gets a new set containing only the <em>committed</em> keys.
	/// </summary>
	internal HashSet<int> ToCommittedSet() => new(_committed);

	/// <summary>Gets the empty selection: nothing selected, no anchor.</summary>
	internal static readonly SurveyColumnSelection Empty = new(new HashSet<int>(), new HashSet<int>(), NoAnchor);
}

/// <summary>
/// The pure selection-state transitions. Every method takes the view's current
/// selectable column keys (in layout order) and returns a new
/// <see cref="SurveyColumnSelection"/>; inputs are never mutated.
/// </summary>
internal static class SurveyColumnSelectionRule
{
	/// <summary>
	/// Starts a selection at <paramref name="targetKey"/> according to <paramref name="gesture"/>.
	/// </summary>
	internal static SurveyColumnSelection Begin(
		SurveyColumnSelection current, IReadOnlyList<int> selectableKeys, int targetKey, SurveyColumnGesture gesture)
	{
		// A null current selection is treated as empty; the same rule holds in every transition.
		current ??= SurveyColumnSelection.Empty;

		// A target that is not among the selectable keys leaves the selection unchanged, anchor
		// included.
		if (IndexOf(selectableKeys, targetKey) < 0)
		{
			return current;
		}

		// With Toggle, the prior merged selection is kept as committed; without it, a new gesture
		// discards everything.
		bool toggle = (gesture & SurveyColumnGesture.Toggle) is SurveyColumnGesture.Toggle;
		bool extend = (gesture & SurveyColumnGesture.Extend) is SurveyColumnGesture.Extend;
		HashSet<int> committed = toggle ? current.ToSet() : new HashSet<int>();

		if (extend)
		{
			// Range select: from the running anchor (or the target itself, when the
			// anchor is not selectable) to the target, replacing any prior live selection.
			int anchor = IndexOf(selectableKeys, current.Anchor) < 0 ? targetKey : current.Anchor;
			// The anchor stays put across extends, so repeated Shift-clicks all grow from the same
			// origin.
			return new SurveyColumnSelection(committed, RangeBetween(selectableKeys, anchor, targetKey), anchor);
		}

		// Toggling an already committed key removes it and moves the anchor there with an empty
		// live set; Remove returns false for unselected keys, which fall through to selecting
		// them.
		if (toggle && committed.Remove(targetKey))
		{
			return new SurveyColumnSelection(committed, new HashSet<int>(), targetKey);
		}

		// Select the target as the live selection and start a fresh range from here.
		return new SurveyColumnSelection(committed, new HashSet<int> { targetKey }, targetKey);
	}

	/// <summary>
	/// Extends the live selection from the anchor to <paramref name="targetKey"/>.
	/// </summary>
	internal static SurveyColumnSelection ExtendTo(
		SurveyColumnSelection current, IReadOnlyList<int> selectableKeys, int targetKey)
	{
		current ??= SurveyColumnSelection.Empty;

		if (current.Anchor == SurveyColumnSelection.NoAnchor)
		{
			// Don't turn a hover into a selection when there is no anchor.
			return current;
		}

		if (IndexOf(selectableKeys, targetKey) < 0)
		{
			return current;
		}

		// Only the committed part is kept, so each extend replaces the previous range preview
		// instead of adding to it.
		return new SurveyColumnSelection(
			current.ToCommittedSet(),
			RangeBetween(selectableKeys, current.Anchor, targetKey),
			current.Anchor);
	}

	/// <summary>
	/// Commits the selection: live becomes committed, the anchor stays.
	/// </summary>
	internal static SurveyColumnSelection Commit(SurveyColumnSelection current)
	{
		current ??= SurveyColumnSelection.Empty;
		// Merging live into committed keeps the anchor, so a later extend still grows from the
		// same point.
		return new SurveyColumnSelection(current.ToSet(), new HashSet<int>(), current.Anchor);
	}

	/// <summary>
	/// Keeps only the keys that are still selectable (in both the committed and the live
	/// set); an anchor that is no longer selectable is dropped.
	/// </summary>
	internal static SurveyColumnSelection RetainSelectable(
		SurveyColumnSelection current, IReadOnlyList<int> selectableKeys)
	{
		current ??= SurveyColumnSelection.Empty;
		HashSet<int> selectable = selectableKeys == null ? new HashSet<int>() : new HashSet<int>(selectableKeys);
		HashSet<int> committed = new(current.ToCommittedSet().Where(selectable.Contains));
		// Live keys that are also committed are dropped, so the two sets never overlap after this
		// call.
		HashSet<int> live = new(current.ToSet().Where(key => selectable.Contains(key) && !committed.Contains(key)));
		int anchor = selectable.Contains(current.Anchor) ? current.Anchor : SurveyColumnSelection.NoAnchor;

		return new SurveyColumnSelection(committed, live, anchor);
	}

	/// <summary>
	/// All keys between <paramref name="fromKey"/> and <paramref name="toKey"/> (inclusive
	/// of both) in natural layout order, regardless of their relative direction.
	/// </summary>
	private static HashSet<int> RangeBetween(IReadOnlyList<int> keys, int fromKey, int toKey)
	{
		int fromIndex = IndexOf(keys, fromKey);
		int toIndex = IndexOf(keys, toKey);

		if (fromIndex < 0 || toIndex < 0)
		{
			return new HashSet<int>();
		}

		// The indices are swapped so a backward drag gives the same range; for layout [4, 7, 2,
		// 9], from 9 to 7 yields {7, 2, 9}.
		if (fromIndex > toIndex)
		{
			(fromIndex, toIndex) = (toIndex, fromIndex);
		}

		HashSet<int> result = new();

		for (int index = fromIndex; index <= toIndex; index++)
		{
			result.Add(keys[index]);
		}

		return result;
	}

	private static int IndexOf(IReadOnlyList<int> keys, int key)
	{
		// A null key list counts as "nothing selectable", so every lookup misses.
		if (keys == null)
		{
			return -1;
		}

		for (int index = 0; index < keys.Count; index++)
		{
			if (keys[index] == key)
			{
				return index;
			}
		}

		return -1;
	}
}
