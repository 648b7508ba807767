/*
 * Holds one participant's answers, which must not be null, and an optional case code id that only
 * code inside the assembly can change later.
 */
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Interchange
{
    public class Participant
    {
        public Participant(IReadOnlyList<Answer> answers, int? caseCodeId = null)
        {
            ArgumentNullException.ThrowIfNull(answers);
            this.Answers = answers;
            this.CaseCodeId = caseCodeId;
        }

        public IReadOnlyList<Answer> Answers { get; }

        public int? CaseCodeId { get; internal set; }
    }
}
