/*
 * Combines the question, participant and answer filters of the survey viewer into one state with a
 * single Changed event and an on/off switch. Each axis filter's Changed is routed into
 * OnAxisChanged, which re-raises Changed unless a bulk change is in progress. Reset and ClearAll
 * wrap several axis writes so listeners see one Changed at the end. Participant visibility depends
 * on two axes. The constructor gives the participant filter a gate that consults the answer
 * filter, so answer changes and IsApplied changes must also tell the participant filter to refresh
 * its stepper properties.
 */
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using System;
using System.Data;
using System.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
    /// <summary>
    /// Application-internal data for the survey filter.
    /// </summary>
    internal sealed class SurveyFilterState
    {
        internal SurveyFilterState()
        {
            Questions = new SurveyQuestionFilter();
            Questions.Changed += OnAxisChanged;

            Participants = new SurveyParticipantFilter();
            Participants.Changed += OnAxisChanged;
            Participants.Stepped += OnParticipantStepped;

            Answers = new SurveyAnswerFilter();
            Answers.Changed += OnAxisChanged;

            // The gate lets the participant stepper skip participants the answer filter hides;
            // while _isApplied is false every participant passes. The lambda reads _isApplied at
            // call time, so it sees later changes to IsApplied.
            Participants.SetVisibilityGate(participantIndex => !_isApplied || Answers.IsParticipantVisible(participantIndex));
        }

        internal event EventHandler Changed;

        /// <summary>
        /// True while Reset or ClearAll write to several axes; OnAxisChanged then drops the
        /// per-axis notifications so only ApplyBulkChange raises Changed.
        /// </summary>
        private bool _isApplyingBulkChange;

        /// <summary>
        /// Starts true, so a new state filters as soon as its axes have content.
        /// </summary>
        private bool _isApplied = true;

        internal bool IsApplied
        {
            get { return _isApplied; }

            set
            {
                if (_isApplied == value)
                    return;

                _isApplied = value;
                // The participant gate reads _isApplied, so the stepper's current participant and
                // its neighbours can change even though no check box did.
                Participants.NotifyVisibilityChanged();
                OnAxisChanged(this, EventArgs.Empty);
            }
        }

        internal event EventHandler ParticipantStepped;

        internal SurveyQuestionFilter Questions { get; }

        internal SurveyParticipantFilter Participants { get; }

        internal SurveyAnswerFilter Answers { get; }

        internal bool IsAnythingFiltered
        {
            // A mixed (null) all-state reads as false through GetValueOrDefault and so counts as
            // filtered; for participants, an empty list reports true and does not count.
            get { return !Questions.AllQuestionsState.GetValueOrDefault() || !Participants.AllParticipantsState.GetValueOrDefault() || !Answers.IsEmpty; }
        }

        internal int QuestionCount
        { get { return Questions.Questions.Count; } }

        internal int ParticipantCount
        { get { return Participants.Participants.Count; } }

        internal int VisibleQuestionCount
        {
            get
            {
                var count = 0;
                foreach (var question in Questions.Questions)
                {
                    if (IsQuestionVisible(question.QuestionIndex))
                        count++;
                }
                return count;
            }
        }

        internal int VisibleParticipantCount
        {
            get
            {
                var count = 0;
                foreach (var participant in Participants.Participants)
                {
                    if (IsParticipantVisible(participant.ParticipantIndex))
                        count++;
                }
                return count;
            }
        }

        internal bool IsQuestionVisible(int questionIndex)
        { return !_isApplied || Questions.IsQuestionVisible(questionIndex); }

        internal bool IsParticipantVisible(int participantIndex)
        {
            // Unlike the stepper gate, this also requires the participant's own check box to be
            // set.
            return !_isApplied
                || (Participants.IsParticipantVisible(participantIndex) && Answers.IsParticipantVisible(participantIndex));
        }

        internal void Reset(DataTable table, SurveyTable surveyTable)
        {
            ApplyBulkChange(() =>
            {
                Questions.Rebuild(table?.Columns);
                Participants.Rebuild(table);
                Answers.Rebuild(surveyTable);
            });
        }

        internal void ClearAll()
        {
            // Skips the bulk change, and so the Changed event, when nothing is filtered.
            if (!IsAnythingFiltered)
                return;

            ApplyBulkChange(() =>
            {
                Questions.AllQuestionsState = true;
                Participants.AllParticipantsState = true;
                Answers.Clear();
            });
        }

        private void OnParticipantStepped(object sender, EventArgs e)
        {
            // Re-raises the participant filter's Stepped event with this state as the sender.
            var handler = Volatile.Read(ref ParticipantStepped);
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void OnAxisChanged(object sender, EventArgs e)
        {
            // Runs before the bulk check so the participant stepper refreshes even inside Reset or
            // ClearAll, since its gate depends on Answers.
            if (ReferenceEquals(sender, Answers))
                Participants.NotifyVisibilityChanged();

            if (_isApplyingBulkChange)
                return;

            OnChanged();
        }

        private void ApplyBulkChange(Action write)
        {
            _isApplyingBulkChange = true;
            try
            {
                // If write throws, the flag is still reset, but no Changed is raised and the
                // exception propagates.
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
            var handler = Volatile.Read(ref Changed);
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
