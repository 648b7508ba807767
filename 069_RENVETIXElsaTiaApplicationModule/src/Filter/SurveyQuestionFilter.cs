/*
 * Tracks which survey data columns are checked for display and offers derived controls over that
 * set. Rebuild makes one item per column except row-label columns, subscribes to each item and
 * indexes items by column ordinal; new items start checked. The closed-questions toggle, the
 * tri-state all-questions toggle and the summary text are recomputed from the items on every read.
 * A single item's check change, or one bulk write through either toggle, raises PropertyChanged
 * for all four derived properties and then Changed. IsQuestionVisible answers per ordinal for
 * whoever filters the columns.
 */
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
	internal sealed class SurveyQuestionFilter : INotifyPropertyChanged
	{
		/// <summary>
		/// Shared empty array, so the empty state allocates nothing and both fields can point at
		/// it.
		/// </summary>
		private static readonly SurveyQuestionItem[] NoItems = new SurveyQuestionItem[0];

		/// <summary>
		/// Indexed by column ordinal. Slots for skipped row-label columns stay null, and
		/// IsQuestionVisible treats a null slot as visible.
		/// </summary>
		private SurveyQuestionItem[] _itemByQuestionIndex = NoItems;
		private IReadOnlyList<SurveyQuestionItem> _questions = NoItems;
		/// <summary>
		/// True while a bulk write runs, so per-item events are ignored and Changed fires once at
		/// the end instead of once per item.
		/// </summary>
		private bool _isApplyingBulkChange;

		public event PropertyChangedEventHandler? PropertyChanged;
		public event EventHandler? Changed;

		public IReadOnlyList<SurveyQuestionItem> Questions => _questions;

		public bool ShowClosedQuestions
		{
			// Returns true as soon as a checked closed question is found. It also returns true
			// when there are no closed questions. It is false only when closed questions exist and
			// all of them are unchecked.
			get
			{
				bool hasClosedQuestion = false;
				foreach (SurveyQuestionItem question in _questions)
				{
					if (!question.IsClosed)
						continue;
					hasClosedQuestion = true;
					if (question.IsChecked)
						return true;
				}
				return !hasClosedQuestion;
			}
			set
			{
				bool isChecked = value;
				ApplyBulkChange(() =>
				{
					foreach (SurveyQuestionItem question in _questions)
						if (question.IsClosed)
							question.IsChecked = isChecked;
				});
			}
		}

		public bool? AllQuestionsState
		{
			// Stops with null once both a checked and an unchecked item have been seen; for
			// example, states true then false give null at the second item. Otherwise it returns
			// true when nothing was unchecked, which includes an empty list, and false when every
			// item is unchecked.
			get
			{
				bool hasChecked = false;
				bool hasUnchecked = false;
				foreach (SurveyQuestionItem question in _questions)
				{
					if (question.IsChecked)
						hasChecked = true;
					else
						hasUnchecked = true;
					if (hasChecked && hasUnchecked)
						return null;
				}
				return !hasUnchecked;
			}
			set
			{
				// The indeterminate value has no single state to write, so it is ignored.
				if (!value.HasValue)
					return;

				bool isChecked = value.Value;
				ApplyBulkChange(() =>
				{
					foreach (SurveyQuestionItem question in _questions)
						question.IsChecked = isChecked;
				});
			}
		}

		public string SummaryText
		{
			get
			{
				int total = _questions.Count;
				int checkedCount = 0;
				foreach (SurveyQuestionItem question in _questions)
					if (question.IsChecked)
						checkedCount++;

				// An empty list gives zero checked items and takes this branch before the
				// all-checked test. Otherwise, 3 of 5 checked fills the format with 3 and 5.
				if (checkedCount == 0)
					return global::RENVETIX.ElsaTia.I18N.UiStrings.SurveyQuestionFilter__No_Questions.UiString();
				if (checkedCount == total)
					return global::RENVETIX.ElsaTia.I18N.UiStrings.SurveyQuestionsRegion__All_Questions.UiString();
				return string.Format(System.Globalization.CultureInfo.CurrentCulture, global::RENVETIX.ElsaTia.I18N.UiStrings.SurveyQuestionFilter__Questions_〳ParenOpen〵〳0〵_of_〳1〵〳ParenClose〵.UiString(), checkedCount, total);
			}
		}

		internal void Rebuild(DataColumnCollection? columns)
		{
			// Detaches the old items first so discarded items can no longer trigger notifications
			// on this filter.
			foreach (SurveyQuestionItem question in _questions)
				question.PropertyChanged -= OnQuestionPropertyChanged;

			// Clearing to the empty state still notifies, so bound views refresh.
			if (columns == null || columns.Count == 0)
			{
				_itemByQuestionIndex = NoItems;
				_questions = NoItems;
				OnChanged();
				return;
			}

			// Sized by column count because each column's Ordinal is its position in the
			// collection, so every ordinal indexes into the array.
			SurveyQuestionItem?[] itemByIndex = new SurveyQuestionItem?[columns.Count];
			List<SurveyQuestionItem> questions = new List<SurveyQuestionItem>(columns.Count);
			foreach (DataColumn column in columns)
			{
				SurveyQuestionKind kind = SurveyQuestionClassification.KindOf(column);
				if (kind == SurveyQuestionKind.RowLabel)
					continue;

				SurveyQuestionItem question = new SurveyQuestionItem(column.Ordinal, column.ColumnName, kind);
				question.PropertyChanged += OnQuestionPropertyChanged;
				itemByIndex[column.Ordinal] = question;
				questions.Add(question);
			}

			// The null-forgiving cast hides that slots for row-label columns are still null.
			_itemByQuestionIndex = itemByIndex!;
			_questions = questions;
			OnChanged();
		}

		internal bool IsQuestionVisible(int questionIndex)
		{
			// Indexes outside the rebuilt range count as visible rather than failing.
			if ((questionIndex < 0) || (questionIndex >= _itemByQuestionIndex.Length))
				return true;
			SurveyQuestionItem? question = _itemByQuestionIndex[questionIndex];
			return (question == null) || question.IsChecked;
		}

		private void OnQuestionPropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName != "IsChecked")
				return;
			if (_isApplyingBulkChange)
				return;
			OnChanged();
		}

		/// <summary>
		/// The flag is reset in finally so an exception in write cannot leave item events
		/// suppressed. OnChanged is reached only when write completes.
		/// </summary>
		private void ApplyBulkChange(Action write)
		{
			_isApplyingBulkChange = true;
			try
			{
				write();
			}
			finally
			{
				_isApplyingBulkChange = false;
			}
			OnChanged();
		}

		private void OnChanged()
		{
			// All four properties derive from the item states, so they are raised together,
			// followed by Changed.
			OnPropertyChanged(nameof(Questions));
			OnPropertyChanged(nameof(ShowClosedQuestions));
			OnPropertyChanged(nameof(AllQuestionsState));
			OnPropertyChanged(nameof(SummaryText));
			// Volatile.Read takes one snapshot of the handler, so an unsubscribe between the null
			// check and the call cannot cause a null invocation.
			global::System.Threading.Volatile.Read(in Changed)?.Invoke(this, EventArgs.Empty);
		}

		private void OnPropertyChanged(string propertyName)
		{
			global::System.Threading.Volatile.Read(in PropertyChanged)?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
