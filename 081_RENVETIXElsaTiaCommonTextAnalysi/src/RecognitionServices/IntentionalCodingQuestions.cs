/*
 * Holds a block of prepared question text and reads or rewrites its question and title lines. The
 * second constructor strips every line matching the question pattern and appends the new
 * questions, numbered from 1. Questions pairs the captured question and title texts in the order
 * they appear.
 */
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;

public readonly partial record struct IntentionalCodingQuestions(string PreparedQuestions) {
    public IntentionalCodingQuestions(string PreparedQuestions, IEnumerable<Question> questions) : this(ReplaceQuestions(PreparedQuestions, questions)) { }

    private static string ReplaceQuestions(string preparedQuestions, IEnumerable<Question> newQuestions) {
        Contract.RequiresNotEmptyOrWhiteSpace(preparedQuestions, nameof(preparedQuestions));

        var questions = string.Join(Environment.NewLine, newQuestions.Select((q, index) => $"Question Title {index + 1}: {q.Title}\nQuestion {index + 1}: {q.Content}\n\n"));
        // With no new questions the text is kept unchanged, old question lines included.
        if(questions.Length is 0)
            return preparedQuestions;

        return ExtractQuestionRegex().Replace(preparedQuestions, string.Empty) + Environment.NewLine + questions;
    }

    public IEnumerable<Question> Questions {
        get {
            var lookup = PreparedQuestions.ToLookup(ExtractQuestionRegex());
            // Zip pairs the n-th question with the n-th title and stops at the shorter sequence.
            return lookup["Question"].Zip(lookup["Title"], (q, t) => new Question(t, q));
        }
    }

    [GeneratedRegex(@"[Qq]uestion\s*\d*:\s+(?<Question>.*)$|[Qq]uestion\s+[Tt]itle\s*\d*:\s+(?<Title>.*)$", RegexOptions.Multiline | RegexOptions.Compiled)]
    private static partial Regex ExtractQuestionRegex();

    public readonly record struct Question(string Title, string Content);
}
