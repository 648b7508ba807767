using System;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Data;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// The naming rules that project and entity names pass before an action runs.
/// </summary>
public class NamingRuleTests
{
	[Theory]
	[InlineData("")]
	[InlineData("   ")]
	public void BlankNameIsRefusedWithTheRuleError(string name)
	{
		var rule = new EntityNamingRule { Name = name };
		Assert.IsType<InvalidNameError>(Assert.Single(rule.ValidateName()));
	}

	[Fact]
	public void OverlongNameIsCutAtTheLimitWithoutTrailingSpace()
	{
		var rule = new EntityNamingRule(true, 9) { Name = "  Rain and sun  " };
		Assert.Equal(("Rain and", true), (rule.ConformingName, rule.IsTruncated));
		Assert.Empty(rule.ValidateName());
	}

	[Fact]
	public void TakenProjectNameGetsTheNextFreeNumber()
	{
		var taken = new[] { "Study", "Study (2)" }.Select(n => new ProjectInfo(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), n)).ToArray();
		var rule = new ProjectInfoNamingRule(() => taken) { Name = " Study " };
		Assert.Equal("Study (3)", rule.EnsureNameToBeUnique());
		Assert.Equal("study", new ProjectInfoNamingRule(() => taken) { Name = "study" }.EnsureNameToBeUnique());
	}
}
