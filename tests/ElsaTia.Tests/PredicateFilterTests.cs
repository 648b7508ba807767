using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.UI.Filters.PredicateFilter;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

// The predicate filter as its view model is driven by a user: the condition and the tests picked
// build the filter, and the filter selects the items it should. (FilterViewModel and its criteria
// are WPF dependency objects and can't be made here.)
public class PredicateFilterTests
{
	private sealed record Item(string Name, int Quotations);

	private sealed class Operator(string id, bool hasOperand) : IPredicateTestOperator
	{
		public string Id { get; } = id;
		public string Caption => Id;
		public bool HasOperand { get; } = hasOperand;
		public PredicateTestKind? OperandKind => null;
	}

	private sealed class Test(string caption, Func<Item, IPredicateTestOperator, object, bool> matches, params IPredicateTestOperator[] operators) : IPredicateTest
	{
		public string Caption { get; } = caption;
		public PredicateTestKind Kind => PredicateTestKind.Conditional;
		public IReadOnlyList<IPredicateTestOperator> Operators { get; } = operators;
		public IReadOnlyList<IPredicateOption> Options { get; } = Array.Empty<IPredicateOption>();
		public bool Matches(object item, IPredicateTestOperator @operator, object operand) => item is Item i && matches(i, @operator, operand);
	}

	private sealed class Domain(params IPredicateTest[] tests) : IPredicateDomain
	{
		public event EventHandler TestsChanged { add { } remove { } }
		public IReadOnlyList<IPredicateTest> Tests { get; } = tests;
		public int? GetMatchCount(PredicateClause clause) => null;
	}

	private static readonly Item[] Items =
	[
		new("anger", 3), new("banana", 0), new("joy", 5), new("fear", 1),
	];

	private static string[] Select(PredicateFilterViewModel rule)
	{
		var predicate = rule.BuildPredicate();
		return Items.Where(i => predicate == null || predicate(i)).Select(i => i.Name).ToArray();
	}

	[Fact]
	public void PickedConditionsAndTestsBuildTheFilterThatSelectsTheMatchingItems()
	{
		var nameContains = new Test("Name", (i, op, operand) => i.Name.Contains((string)operand), new Operator("contains", true));
		var quoted = new Test("Quotations", (i, op, operand) => op.Id == "isEmpty" ? i.Quotations == 0 : i.Quotations > (int)operand,
			new Operator("greaterThan", true), new Operator("isEmpty", false));
		var rule = new PredicateFilterViewModel(new Domain(nameContains, quoted));

		// Nothing chosen yet: the rule denotes nothing and lets every item pass.
		Assert.True(rule.IsEmpty);
		Assert.Equal(Items.Select(i => i.Name), Select(rule));

		// "All of": the condition gets two empty tests to fill.
		rule.Root.Operator = PredicateOperator.And;
		Assert.Equal(2, rule.Root.Children.Count);
		var first = (PredicateTestClause)rule.Root.Children[0];
		var second = (PredicateTestClause)rule.Root.Children[1];

		first.Test = nameContains;
		Assert.False(first.IsComplete); // "contains" asks for an operand
		first.Operand = "an";
		second.Test = quoted;
		second.Operand = 2;
		Assert.False(rule.IsEmpty);
		Assert.Equal(new[] { "anger" }, Select(rule));

		// "Any of" takes either test.
		rule.Root.Operator = PredicateOperator.Or;
		Assert.Equal(new[] { "anger", "banana", "joy" }, Select(rule));

		// "Exactly one of" drops the item that passes both.
		rule.Root.Operator = PredicateOperator.ExactlyOne;
		Assert.Equal(new[] { "banana", "joy" }, Select(rule));

		// The second test becomes a "none of" condition holding one test: no quotations.
		rule.Root.Operator = PredicateOperator.And;
		var none = rule.AddCondition(second, PredicateOperator.Not);
		Assert.Same(rule.Root, none.Parent);
		var inner = (PredicateTestClause)Assert.Single(none.Children);
		inner.Test = quoted;
		inner.Operator = quoted.Operators[1];
		Assert.True(inner.IsComplete); // "is empty" needs no operand
		Assert.Equal(new[] { "anger" }, Select(rule));

		// Removing the name test leaves only "none of them has no quotations".
		Assert.True(rule.Remove(first));
		Assert.Equal(new[] { "anger", "joy", "fear" }, Select(rule));
	}

	[Fact]
	public void SurveyDateOptionValueIsReadAsGregorianUnderAnotherCalendar()
	{
		// A date option carries its chosen value as "yyyy-MM-dd"; the Thai culture counts years in
		// the Buddhist era, which must not shift the year the filter compares with.
		var parseDate = typeof(RENVETIX.ElsaTia.Program).Assembly
			.GetType("RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter.SurveyAnswerMatching", true)
			.GetMethod("ParseDate", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
		var culture = System.Globalization.CultureInfo.CurrentCulture;
		try
		{
			System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
			Assert.Equal(new DateTime(2024, 3, 5), (DateTime?)parseDate.Invoke(null, new object[] { "2024-03-05" }));
		}
		finally
		{
			System.Globalization.CultureInfo.CurrentCulture = culture;
		}
	}
}
