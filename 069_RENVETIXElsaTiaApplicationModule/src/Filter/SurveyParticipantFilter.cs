/*
 * Holds one check box per row of the loaded survey grid and drives a stepper that walks through
 * participants one at a time. Rebuild creates the items from a DataTable, indexed by row, and
 * subscribes to each item's IsChecked changes. Single check-box edits raise Changed directly,
 * while writes to many items go through ApplyBulkChange so only one Changed follows. The stepper
 * treats the state as having one current participant only when exactly one checked participant
 * passes the visibility gate set by the owner. NotifyVisibilityChanged must be called whenever the
 * gate's answer may have changed, because the filter cannot observe that itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
    /// <summary>
    /// The participant checklist of the survey filter and the participant stepper's state.
    /// </summary>
    internal sealed class SurveyParticipantFilter : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler Changed;

        internal event EventHandler Stepped;

        /// <summary>
        /// Shared empty array used when no table is loaded; the stepper compares Participants by
        /// reference, so successive empty loads look unchanged to it.
        /// </summary>
        private static readonly SurveyParticipantItem[] NoItems = new SurveyParticipantItem[0];

        /// <summary>
        /// This field and _participants are always assigned the same array; lookups by index use
        /// this one, and enumeration uses the other.
        /// </summary>
        private SurveyParticipantItem[] _itemByParticipantIndex = NoItems;

        private IReadOnlyList<SurveyParticipantItem> _participants = NoItems;

        public IReadOnlyList<SurveyParticipantItem> Participants
        { get { return _participants; } }

        public bool? AllParticipantsState
        {
            get
            {
                // Returns null as soon as both states have been seen; an empty list returns true,
                // and all unchecked returns false.
                bool hasChecked = false, hasUnchecked = false;

                foreach (var participant in _participants)
                {
                    if (participant.IsChecked)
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
                // A null value, the indeterminate check-all state, is ignored rather than changing
                // any item.
                if (!value.HasValue)
                    return;

                var isChecked = value.Value;
                ApplyBulkChange(() =>
                {
                    foreach (var participant in _participants)
                        participant.IsChecked = isChecked;
                });
            }
        }

        public string SummaryText
        {
            get
            {
                var total = _participants.Count;
                var checkedCount = 0;
                foreach (var participant in _participants)
                {
                    if (participant.IsChecked)
                        checkedCount++;
                }

                // An empty participant list also lands here, since checkedCount and total are both
                // zero.
                if (checkedCount == 0)
                    return UiStrings.SurveyParticipantFilter__No_Participants.UiString();

                if (checkedCount == total)
                    return UiStrings.SurveyParticipantsRegion__All_Participants.UiString();

                // Example: with 3 of 10 checked, {0} is filled with 3 and {1} with 10.
                return string.Format(CultureInfo.CurrentCulture, UiStrings.SurveyParticipantFilter__Participants_〳ParenOpen〵〳0〵_of_〳1〵〳ParenClose〵.UiString(), checkedCount, total);
            }
        }

        // --- the single checked participant ---

        public int CurrentParticipantIndex
        {
            get
            {
                // -1 means there is no current participant: either none is checked and visible, or
                // more than one is.
                var checkedIndex = -1;

                foreach (var participant in _participants)
                {
                    // Checked participants that the gate hides are ignored, so a single visible
                    // checked participant is current even while hidden ones stay checked.
                    if (!participant.IsChecked || !PassesGate(participant.ParticipantIndex))
                        continue;

                    if (checkedIndex >= 0)
                        return -1;

                    checkedIndex = participant.ParticipantIndex;
                }

                return checkedIndex;
            }
        }

        /// <summary>
        /// With no current participant NeighbourOf returns -1, so previous is disabled.
        /// </summary>
        public bool CanGoPrevious
        { get { return NeighbourOf(CurrentParticipantIndex, -1) >= 0; } }

        public bool CanGoNext
        {
            get
            {
                // Without a current participant, next is still possible when a visible checked
                // participant exists, because GoNext then narrows the selection to it.
                return CurrentParticipantIndex >= 0 ? NeighbourOf(CurrentParticipantIndex, 1) >= 0 : FirstCheckedParticipant() >= 0;
            }
        }

        public string CurrentParticipantNumber
        {
            get
            {
                var current = CurrentParticipantIndex;
                return current < 0 ? string.Empty : NumberOf(current);
            }
        }

        public string CurrentParticipantCaption
        {
            get
            {
                var current = CurrentParticipantIndex;
                // The bounds check guards the caption lookup; without a single current
                // participant, the summary text is shown instead.
                return current >= 0 && current < _itemByParticipantIndex.Length ? CaptionOf(current) : SummaryText;
            }
        }

        public string CurrentParticipantPosition
        {
            get
            {
                var current = CurrentParticipantIndex;
                return current < 0 ? string.Empty : PositionOf(current);
            }
        }

        // every reading the stepper can show, so the stepper can fix its width for all of them
        internal IEnumerable<string> PossibleReadings()
        {
            // Each participant reading is what the stepper shows for that participant. For
            // example, index 4 of 12 gives 05, then the caption padded with spaces, then the
            // position text formatted with 5 and 12.
            yield return SummaryText;
            for (var index = 0; index < _itemByParticipantIndex.Length; index++)
                yield return NumberOf(index) + CaptionOf(index) + PositionOf(index);
        }

        private static string NumberOf(int participantIndex)
        { return (participantIndex + 1).ToString("00", CultureInfo.CurrentCulture); }

        private string CaptionOf(int participantIndex)
        { return " " + _itemByParticipantIndex[participantIndex].Caption + " "; }

        private string PositionOf(int participantIndex)
        {
            // The total is the whole participant count, not the visible or checked count.
            return string.Format(CultureInfo.CurrentCulture, UiStrings.SurveyParticipantFilter__〳0〵_of_〳1〵.UiString(),
                                 participantIndex + 1, _participants.Count);
        }

        internal void GoPrevious() { StepTo(CurrentParticipantIndex, -1); }

        // moving off an empty selection is ShowOnly, which picks the first checked participant
        internal void GoNext()
        {
            var current = CurrentParticipantIndex;
            if (current >= 0)
                StepTo(current, 1);
            else
                ShowOnly(FirstCheckedParticipant());
        }

        /// <summary>
        /// Checks only the given participant and unchecks every other one, including ones the gate
        /// hides, then raises Stepped after the bulk Changed. A negative index, which
        /// FirstCheckedParticipant returns when none qualifies, does nothing.
        /// </summary>
        internal void ShowOnly(int participantIndex)
        {
            if (participantIndex < 0)
                return;

            ApplyBulkChange(() =>
            {
                foreach (var participant in _participants)
                    participant.IsChecked = participant.ParticipantIndex == participantIndex;
            });

            var handler = Volatile.Read(ref Stepped);
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        internal void Rebuild(DataTable table)
        {
            // Detaches handlers from the old items before they are replaced.
            foreach (var participant in _participants)
                participant.PropertyChanged -= OnParticipantPropertyChanged;

            if (table == null || table.Rows.Count == 0)
            {
                _itemByParticipantIndex = NoItems;
                _participants = NoItems;
                // Changed is raised for empty input too, so listeners clear what they show.
                OnChanged();
                return;
            }

            // Captions come from SurveyParticipantCaption using the name column it finds; items
            // start checked, so a fresh load filters nothing.
            var nameColumnIndex = SurveyParticipantCaption.FindNameColumnIndex(table);
            var items = new SurveyParticipantItem[table.Rows.Count];
            for (var participantIndex = 0; participantIndex < table.Rows.Count; participantIndex++)
            {
                var caption = SurveyParticipantCaption.For(table, nameColumnIndex, participantIndex);
                var item = new SurveyParticipantItem(participantIndex, caption);
                item.PropertyChanged += OnParticipantPropertyChanged;
                items[participantIndex] = item;
            }

            // Each rebuild creates a new array, which gives Participants a new reference; the
            // stepper uses that to know it must remeasure.
            _itemByParticipantIndex = items;
            _participants = items;

            OnChanged();
        }

        internal int CheckedParticipantCount
        {
            get
            {
                var count = 0;
                foreach (var participant in _participants)
                {
                    if (participant.IsChecked)
                        count++;
                }
                return count;
            }
        }

        /// <summary>
        /// Returns a copy indexed by participant, in the form RestoreCheckStates accepts.
        /// </summary>
        internal bool[] CaptureCheckStates()
        {
            var states = new bool[_itemByParticipantIndex.Length];
            for (var participantIndex = 0; participantIndex < states.Length; participantIndex++)
                states[participantIndex] = _itemByParticipantIndex[participantIndex].IsChecked;
            return states;
        }

        internal void RestoreCheckStates(IReadOnlyList<bool> checkStates)
        {
            // Ignored unless the list has exactly one entry per current participant; entries are
            // matched by position, not by caption.
            if (checkStates == null || checkStates.Count != _itemByParticipantIndex.Length)
                return;

            ApplyBulkChange(() =>
            {
                for (var participantIndex = 0; participantIndex < checkStates.Count; participantIndex++)
                    _itemByParticipantIndex[participantIndex].IsChecked = checkStates[participantIndex];
            });
        }

        // an unknown index shows the participant rather than hiding it
        internal bool IsParticipantVisible(int participantIndex)
        {
            if (participantIndex < 0 || participantIndex >= _itemByParticipantIndex.Length)
                return true;

            var item = _itemByParticipantIndex[participantIndex];
            // A null slot also counts as visible.
            return item == null || item.IsChecked;
        }

        /// <summary>
        /// Set by the owner; while null, every participant passes the gate.
        /// </summary>
        private Func<int, bool> _visibilityGate;

        internal void SetVisibilityGate(Func<int, bool> visibilityGate)
        {
            _visibilityGate = visibilityGate;
        }

        /// <summary>
        /// Raises only the stepper properties, without Changed, for when the gate's result changed
        /// but no check box did.
        /// </summary>
        internal void NotifyVisibilityChanged()
        {
            OnPropertyChanged(nameof(CurrentParticipantIndex));
            OnPropertyChanged(nameof(CanGoPrevious));
            OnPropertyChanged(nameof(CanGoNext));
            OnPropertyChanged(nameof(CurrentParticipantNumber));
            OnPropertyChanged(nameof(CurrentParticipantCaption));
            OnPropertyChanged(nameof(CurrentParticipantPosition));
        }

        private void StepTo(int current, int offset)
        {
            // Stepping requires a single current participant.
            if (current < 0)
                return;

            var target = NeighbourOf(current, offset);
            if (target < 0)
                return;

            // Moves the single check from current to target; checked participants hidden by the
            // gate keep their state.
            ApplyBulkChange(() =>
            {
                _itemByParticipantIndex[current].IsChecked = false;
                _itemByParticipantIndex[target].IsChecked = true;
            });

            var handler = Volatile.Read(ref Stepped);
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private int FirstCheckedParticipant()
        {
            foreach (var participant in _participants)
            {
                if (participant.IsChecked && PassesGate(participant.ParticipantIndex))
                    return participant.ParticipantIndex;
            }
            return -1;
        }

        private int NeighbourOf(int current, int offset)
        {
            if (current < 0)
                return -1;

            // Walks in the offset direction past participants the gate rejects, ignoring check
            // state. For example, from 2 with offset 1 and participant 3 hidden it returns 4; from
            // 0 with offset -1 it returns -1.
            for (var index = current + offset; index >= 0 && index < _participants.Count; index += offset)
            {
                if (PassesGate(index))
                    return index;
            }

            return -1;
        }

        private bool PassesGate(int participantIndex)
        {
            return _visibilityGate?.Invoke(participantIndex) ?? true;
        }

        private void OnParticipantPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(SurveyParticipantItem.IsChecked))
                return;

            // Item changes made inside ApplyBulkChange are covered by the single OnChanged it
            // raises afterwards.
            if (_isApplyingBulkChange)
                return;

            OnChanged();
        }

        private bool _isApplyingBulkChange;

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

            // Raised after the flag is cleared, and skipped when write throws.
            OnChanged();
        }

        private void OnChanged()
        {
            // Every derived property is announced because a single check-box change can alter each
            // of them.
            OnPropertyChanged(nameof(Participants));
            OnPropertyChanged(nameof(AllParticipantsState));
            OnPropertyChanged(nameof(SummaryText));
            OnPropertyChanged(nameof(CurrentParticipantIndex));
            OnPropertyChanged(nameof(CanGoPrevious));
            OnPropertyChanged(nameof(CanGoNext));
            OnPropertyChanged(nameof(CurrentParticipantNumber));
            OnPropertyChanged(nameof(CurrentParticipantCaption));
            OnPropertyChanged(nameof(CurrentParticipantPosition));

            var handler = Volatile.Read(ref Changed);
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void OnPropertyChanged(string propertyName)
        {
            var handler = Volatile.Read(ref PropertyChanged);
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
