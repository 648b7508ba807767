namespace RENVETIX.ElsaTia.BusinessFramework.Text.Interchange
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents the imported or exported survey table
    /// </summary>
    public class SurveyTable
    {
        /// <summary>
        /// The backing field for the <see cref="Questions"/> property.
        /// </summary>
        private readonly List<Question> _questions = [];

        /// <summary>
        /// The backing field for the <see cref="Participants"/> property.
        /// </summary>
        private readonly List<Participant> _participants = [];

        /// <summary>
        /// The backing field for the <see cref="Codes"/> property.
        /// </summary>
        private readonly List<SurveyCode> _codes = [];

        /// <summary>
        /// The backing field for the <see cref="Quotations"/> property.
        /// </summary>
        private readonly List<SurveyQuotation> _quotations = [];

        /// <summary>
        /// Creates a new <see cref="SurveyTable"/> instance.
        /// </summary>
        public SurveyTable()
        {
        }

        /// <summary>
        /// Gets the collection of questions of this table where the array index is the column number within the
        /// table.
        /// </summary>
        public IReadOnlyList<Question> Questions => _questions;

        /// <summary>
        /// Gets the collection of participants of this table who participated in the survey where the array
        /// index is the row number within the table.
        /// </summary>
        public IReadOnlyList<Participant> Participants => _participants;

        /// <summary>
        /// Gets the collection of codes of this table where the array index can be used to access indices into
        /// this collection.
        /// </summary>
        public IReadOnlyList<SurveyCode> Codes => _codes;

        /// <summary>
        /// Gets the collection of quotations of of this table wwhere the array index can be used to access indices
        /// into this collection.
        /// </summary>
        public IReadOnlyList<SurveyQuotation> Quotations => _quotations;

        /// <summary>
        /// Adds the provided <paramref name="question"/> to the end of the <see cref="Questions"/> collection.
        /// </summary>
        /// <param name="question">The question to add.</param>
        public void AddQuestion(Question question)
        {
            // A null question is dropped silently. Because the list position is the column number,
            // a dropped question shifts the columns of every later question.
            if (question != null)
            {
                _questions.Add(question);
            }
        }

        /// <summary>
        /// Adds the provided <paramref name="participant"/> to the end of the <see cref="Participants"/> collection.
        /// </summary>
        /// <param name="participant">The participant to add.</param>
        /// <returns>
        /// The index of the added participant within the <see cref="Participants"/> collection or -1 if the provided
        /// code is <see langword="null"/>.
        /// </returns>
        public int AddParticipant(Participant participant)
        {
            // Null input is signalled by returning -1 rather than by throwing. Callers must check
            // for this before using the result as an index.
            if (participant == null)
            {
                return -1;
            }

            _participants.Add(participant);
            // The returned index is the row number that quotations use for this participant.
            return _participants.Count - 1;
        }

        /// <summary>
        /// Adds the provided <paramref name="code"/> to the end of the <see cref="Codes"/> collection.
        /// </summary>
        /// <param name="code">The code to add.</param>
        /// <returns>
        /// The index of the added code within the <see cref="Codes"/> collection or -1 if the provided code is
        /// <see langword="null"/>.
        /// </returns>
        public int AddCode(SurveyCode code)
        {
            if (code == null)
            {
                return -1;
            }

            _codes.Add(code);
            // The returned index is the value used by AddChild, SetParticipantCaseCode and
            // quotation CodeIds. Codes are never removed, so the index stays valid.
            return _codes.Count - 1;
        }

        /// <summary>
        /// Adds the provided quotation to the end of the <see cref="Quotations"/> collection.
        /// </summary>
        /// <param name="quotation">The quotation to add.</param>
        /// <returns>
        /// The index of the added quotation within the <see cref="Quotations"/> collection or -1 if the provided
        /// quotation is <see langword="null"/> or has invalid row and/or column indices.
        /// </returns>
        public int AddQuotation(SurveyQuotation quotation)
        {
            if (quotation == null)
            {
                return -1;
            }

            // Quotations must be added after their participant and question exist, because the row
            // and column bounds are checked against the current counts. For example, with 3
            // participants, row 3 is rejected.
            if (quotation.RowNumber < 0 || quotation.RowNumber >= _participants.Count)
            {
                return -1;
            }
            if (quotation.ColumnNumber < 0 || quotation.ColumnNumber >= _questions.Count)
            {
                return -1;
            }

            // The index is taken before the add, so it equals the position of the new item, which
            // is the value returned and stored on the answer.
            int index = _quotations.Count;
            _quotations.Add(quotation);
            // This assumes the participant's Answers list has an entry at every question column.
            // If Answers is shorter, this throws after the quotation was already added to the
            // list. A later quotation for the same cell overwrites the earlier index.
            _participants[quotation.RowNumber].Answers[quotation.ColumnNumber].QuotationId = index;
            return index;
        }

        /// <summary>
        /// Adds the provided child code <paramref name="childId"/> to the list of child codes of the parent code
        /// <paramref name="parentId"/>, both within the <see cref="Codes"/> collection and sets the appropriate
        /// indices within the parent code and child code.
        /// </summary>
        /// <param name="parentId">The index of th parent code within the <see cref="Codes"/> collection.</param>
        /// <param name="childId">The index of th child code within the <see cref="Codes"/> collection to add.</param>
        /// <returns>
        /// <see langword="true"/> if the provided child code was successfully added, <see langword="false"/> otherwise.
        /// </returns>
        public bool AddChild(int parentId, int childId)
        {
            if (parentId < 0 || parentId >= _codes.Count)
            {
                return false;
            }
            if (childId < 0 || childId >= _codes.Count)
            {
                return false;
            }

            // The code indices are checked only for range. Nothing here rejects a code parenting
            // itself or a cycle, so with parentId equal to childId, a code would list itself as
            // its own child.
            SurveyCode child = _codes[childId];

            // code has already a parent - only allow the identical parent
            if (child.ParentId != null && child.ParentId.Value != parentId)
            {
                return false;
            }

            // The parent link is set before the child list is updated. Both steps cannot fail once
            // the range checks have passed, so the two sides stay consistent.
            child.ParentId = parentId;
            _codes[parentId].AddChildId(childId);
            return true;
        }

        /// <summary>
        /// Sets the <see cref="Participant.CaseCodeId"/> property of of the provided participant
        /// <paramref name="participantIndex"/> to the code <paramref name="caseCodeId"/>.
        /// </summary>
        /// <param name="participantIndex">The index of the participant within the <see cref="Participants"/> collection.</param>
        /// <param name="caseCodeId">The index of the case code within the <see cref="Codes"/> collection.</param>
        /// <returns>
        /// <see langword="true"/> if <paramref name="caseCodeId"/> was successfully added, <see langword="false"/> otherwise.
        /// </returns>
        public bool SetParticipantCaseCode(int participantIndex, int caseCodeId)
        {
            if (participantIndex < 0 || participantIndex >= _participants.Count)
            {
                return false;
            }
            if (caseCodeId < 0 || caseCodeId >= _codes.Count)
            {
                return false;
            }

            Participant participant = _participants[participantIndex];

            // The case code is set only once. Repeating the same code reports success, but a
            // different code is refused and the existing one is kept.
            if (participant.CaseCodeId != null)
            {
                return participant.CaseCodeId.Value == caseCodeId;
            }

            participant.CaseCodeId = caseCodeId;
            return true;
        }
    }
}
