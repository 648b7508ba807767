/*
 * Implements a predicate-filter test on one survey question. It matches participants by their
 * answer to that question under a chosen operator, and converts operand text between user input
 * and stored form. The constructor fixes the id, caption and operator set from the question's data
 * type. It also builds the option list, with one option per distinct day for date questions.
 * Matches dispatches on the operator id to the answer helpers. Read parses date and number
 * operands by trying a sequence of cultures, and Write turns stored date operands back into
 * captions.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.UI.Filters.PredicateFilter;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
	internal sealed class SurveyQuestionTest : IPredicateTest, IPredicateTypedOperands
	{
		/// <summary>
		/// Fallback cultures tried after the reader, current and invariant cultures.
		/// </summary>
		private static readonly string[] CommonCultureNames = { "en-US", "en-GB", "de-DE", "fr-FR", "es-ES", "pt-BR", "zh-CN" };

		private readonly Question _question;
		private readonly int _questionIndex;
		private readonly SurveyColumnMultipleAnswersSeparator? _separator;
		private readonly bool _comparesDates;
		private readonly bool _comparesNumbers;

		/// <summary>
		/// Uses the display culture from RegistryHelper when one is set, else the current culture.
		/// </summary>
		private static CultureInfo ReaderCulture => RegistryHelper.DisplayCulture ?? CultureInfo.CurrentCulture;

		internal SurveyQuestionTest(Question question, int questionIndex, SurveyColumnMultipleAnswersSeparator? separator)
		{
			_question = question;
			_questionIndex = questionIndex;
			_separator = separator;

			// Invariant text keeps the id the same under any culture; for example, index 12 gives
			// "12".
			Id = questionIndex.ToString(CultureInfo.InvariantCulture);
			Caption = question.Name;
			Kind = PredicateTestKind.Conditional;
			Operators = SurveyAnswerOperator.For(question.DataType);
			_comparesDates = question.DataType == SurveyCellDataType.DateTime;
			_comparesNumbers = ComparesNumbers(question.DataType);
			Options = _comparesDates ? DatesOf(question) : OptionsOf(question);
		}

		public string Id { get; }
		public string Caption { get; }
		public PredicateTestKind Kind { get; }
		public IReadOnlyList<IPredicateTestOperator> Operators { get; }
		public IReadOnlyList<IPredicateOption> Options { get; }

		public bool Matches(object item, IPredicateTestOperator @operator, object? operand)
		{
			// Non-participant items and a missing operator never match.
			if (item is not Participant participant || @operator == null)
				return false;

			Answer? answer = SurveyAnswerSeparatorResolver.AnswerOf(participant, _questionIndex);
			// isNot and doesNotContain are plain negations of is and contains. lessThan and
			// greaterThan use the sign from Sorts. Any unknown operator id gives false.
			return (@operator.Id) switch
			{
				"isEmpty" => !SurveyAnswerMatching.HasAnswer(answer),
				"isNotEmpty" => SurveyAnswerMatching.HasAnswer(answer),
				"is" => Holds(answer, operand),
				"isNot" => !Holds(answer, operand),
				"contains" => Holds(answer, operand, whole: false),
				"doesNotContain" => !Holds(answer, operand, whole: false),
				"lessThan" => Sorts(answer, operand) < 0,
				"greaterThan" => Sorts(answer, operand) > 0,
				_ => false,
			};
		}

		public PredicateTypedOperand Read(string text)
		{
			// Null or empty text is accepted as a null operand rather than an error.
			if (string.IsNullOrEmpty(text))
				return PredicateTypedOperand.Understood(null);

			if (_comparesDates)
			{
				DateTime? date = ReadDate(text);
				// A parsed date is stored in DateValueFormat with the invariant culture, so the
				// stored operand reads the same whatever the current culture. Text that no culture
				// parses is rejected with the localized message.
				return date.HasValue
					? PredicateTypedOperand.Understood(date.Value.ToString(SurveyAnswerOption.DateValueFormat, CultureInfo.InvariantCulture))
					: PredicateTypedOperand.NotUnderstood(global::RENVETIX.ElsaTia.I18N.UiStrings.SurveyQuestionTest__Cannot_determine_the_date〳Period〵_Please_use_the_currently_set.UiString());
			}

			if (_comparesNumbers)
			{
				double? number = ReadNumber(text);
				// A parsed number is re-formatted with ReaderCulture, so the stored text follows
				// the reader's number format.
				return number.HasValue
					? PredicateTypedOperand.Understood(number.Value.ToString(ReaderCulture))
					: PredicateTypedOperand.NotUnderstood(global::RENVETIX.ElsaTia.I18N.UiStrings.SurveyQuestionTest__Cannot_determine_the_number〳Period〵_Please_use_the_currently_set.UiString());
			}

			// Non-date, non-numeric questions keep the raw text as the operand.
			return PredicateTypedOperand.Understood(text);
		}

		public string? Write(object? operand)
		{
			// Only string operands that parse as dates get a caption; every other operand returns
			// null.
			if (_comparesDates && operand is string text)
			{
				DateTime? date = SurveyAnswerMatching.ParseDate(text);
				if (date.HasValue)
					return SurveyAnswerOption.CaptionForDate(date.Value);
			}
			return null;
		}

		private static bool ComparesNumbers(SurveyCellDataType dataType)
			=> dataType == SurveyCellDataType.Int || dataType == SurveyCellDataType.Long || dataType == SurveyCellDataType.Decimal || dataType == SurveyCellDataType.Double;

		private static DateTime? ReadDate(string text)
		{
			// The stored format is tried first, so operands produced by Read round-trip without
			// culture guessing. Any time part is dropped.
			if (DateTime.TryParseExact(text, SurveyAnswerOption.DateValueFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
				return date.Date;
			// The first culture that parses the text wins, so ambiguous day/month order follows
			// ReaderCulture before the fallbacks.
			foreach (CultureInfo culture in ReadingCultures())
				if (DateTime.TryParse(text, culture, DateTimeStyles.None, out DateTime parsed))
					return parsed.Date;
			return null;
		}

		private static double? ReadNumber(string text)
		{
			// NumberStyles.Any also accepts currency symbols, group separators, exponents and
			// parentheses.
			foreach (CultureInfo culture in ReadingCultures())
				if (double.TryParse(text, NumberStyles.Any, culture, out double number))
					return number;
			return null;
		}

		private static IEnumerable<CultureInfo> ReadingCultures()
		{
			// Yielded lazily in precedence order; the same culture may come up more than once,
			// which only repeats a parse attempt.
			yield return ReaderCulture;
			yield return CultureInfo.CurrentCulture;
			yield return CultureInfo.InvariantCulture;
			foreach (string name in CommonCultureNames)
				yield return CultureInfo.GetCultureInfo(name);
		}

		private bool Holds(Answer? answer, object? operand, bool whole = true)
		{
			IReadOnlyList<string> chosen = SurveyAnswerMatching.ChosenValues(operand);
			// is and isNot on date questions compare by day. contains on dates falls through to
			// token matching.
			if (whole && _comparesDates)
				return SurveyAnswerMatching.IsSameDate(answer, chosen);

			IReadOnlyList<string> tokens = SurveyAnswerMatching.Tokens(_question, answer, _separator);
			return whole ? SurveyAnswerMatching.Matches(tokens, chosen) : SurveyAnswerMatching.Contains(tokens, chosen);
		}

		private int Sorts(Answer? answer, object? operand)
			=> SurveyAnswerMatching.Compare(answer, SurveyAnswerMatching.ChosenValues(operand), _comparesDates) ?? 0;

		private static IReadOnlyList<IPredicateOption> DatesOf(Question question)
		{
			IReadOnlyList<string>? values = question.DistinctValues;
			// A question without distinct values offers no options.
			if (values == null)
				return new IPredicateOption[0];

			HashSet<DateTime> seen = new HashSet<DateTime>();
			List<IPredicateOption> options = new List<IPredicateOption>(values.Count);
			foreach (string value in values)
			{
				// Values that do not parse stay as plain options. Parsed dates keep only the first
				// value seen for each day, in source order.
				DateTime? date = SurveyAnswerMatching.ParseDate(value);
				if (!date.HasValue)
					options.Add(new SurveyAnswerOption(value));
				else if (seen.Add(date.Value.Date))
					options.Add(SurveyAnswerOption.ForDate(date.Value.Date));
			}
			return options;
		}

		private static IReadOnlyList<IPredicateOption> OptionsOf(Question question)
		{
			IReadOnlyList<string>? values = question.DistinctValues;
			if (values == null)
				return new IPredicateOption[0];

			List<IPredicateOption> options = new List<IPredicateOption>(values.Count);
			// One option per distinct value, kept in source order.
			foreach (string value in values)
				options.Add(new SurveyAnswerOption(value));
			return options;
		}
	}
}
