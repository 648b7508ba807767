using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// The resources that the build makes from the designer files' comments (build/make-resources.py).
/// </summary>
public class ResourceTests
{
	[Fact]
	public void UiStringsEntryOfTheCoreReadsBackItsEnglishText()
	{
		// The text that the reserved user name rule of the core puts into its error.
		Assert.Equal("The name “{0}” is reserved for a built-in user.",
			I18N.UiStrings.ReservedUsernameError__The_name_〳QuotOpen〵〳0〵〳QuotClose〵_is_reserved_for_a_built〳Hyphen〵in_user〳Period〵);
	}

	[Fact]
	public void EntryWithoutCommentFormatsWithItsArgument()
	{
		// The text that the entry's name spells; the report generator puts the project's name into it.
		Assert.Equal("Project: Interviews", string.Format(I18N.UiStrings.Global__Project〳Colon〵_〳0〵, "Interviews"));
	}

	[Fact]
	public void EntriesWithoutCommentReadTheWholeTextOfTheirNames()
	{
		// The cloud sync's warning ends its sentence; the project explorer's drop label ends with its colon.
		Assert.Equal("There already is a version of the project \"{0}\".",
			I18N.UiStrings.Global__There_already_is_a_version_of_the_project_〳QuotOpen〵〳0〵〳QuotClose〵〳Period〵);
		Assert.Equal("{0} Codes:",
			I18N.UiStrings.MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Codes〳Colon〵);
		// The project list's storage line, in the invariant and the Chinese class.
		Assert.Equal("1 GB used of 5 GB", string.Format(I18N.UiStrings.ProjectListViewModel__〳0〵_〳1〵_used_of_〳2〵_〳3〵, 1, "GB", 5, "GB"));
		Assert.Equal("1 GB used of 5 GB", string.Format(I18N.UiStrings_zh.ProjectListViewModel__〳0〵_〳1〵_used_of_〳2〵_〳3〵, 1, "GB", 5, "GB"));
	}

	[Fact]
	public void CodeNameInADifferentCaseErrorNamesBothSpellings()
	{
		var error = new Model.BusinessModel.Coding.InvalidCodeNameError("interview", "Interview", Model.BusinessModel.Coding.InvalidCodeNameReason.CaseMismatch);
		Assert.Equal("Code \"interview\" already exists in a different case (\"Interview\").", error.DefaultErrorText.ToString());
	}

	[Fact]
	public void DocumentGroupTableWarningCountsTheDocumentsNotFound()
	{
		var warning = new ElraVan.DocumentGroupTransfer.NotAllDocumentsFoundInProject(new[]
		{
			new ElraVan.DocumentGroupTransfer.DocumentGroupTableDocumentEntry("Interview 1"),
			new ElraVan.DocumentGroupTransfer.DocumentGroupTableDocumentEntry("Interview 2"),
		});
		Assert.Equal("2 documents were not found in the project.", warning.DefaultErrorText.ToString());
	}

	[Fact]
	public void CultureClassEntryReadsBackInItsLanguage()
	{
		Assert.Equal("Dokumentgruppe", I18N.I18N.UiStrings_de.EntityNameValidator__ValidateDocumentGroupName);
	}

	[Fact]
	public void XamlStringsEntryReadsBackAsXStaticBindsIt()
	{
		// x:Static reads a public static member of the named type.
		var property = typeof(ApplicationModules.I18N.I18N.XamlStrings).GetProperty(
			"ApplicationModules_Common_Controls_ProjectListControl__Grid__ShowAllCheckBox__Content",
			BindingFlags.Public | BindingFlags.Static);

		Assert.Equal("Show all projects", property!.GetValue(null));
	}

	[Fact]
	public void EveryResourceClassFindsItsResources()
	{
		Type[] types;
		try
		{
			types = typeof(I18N.UiStrings).Assembly.GetTypes();
		}
		catch (ReflectionTypeLoadException e)
		{
			types = e.Types.Where(t => t != null).ToArray()!;
		}

		var classes = types
			.Select(t => t.GetProperty("ResourceManager", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly))
			.Where(p => p?.PropertyType == typeof(ResourceManager))
			.ToList();
		var missing = classes
			.Where(p => ((ResourceManager)p!.GetValue(null)!).GetResourceSet(CultureInfo.InvariantCulture, true, true) == null)
			.Select(p => p!.DeclaringType!.FullName)
			.ToList();

		Assert.True(classes.Count > 100, $"only {classes.Count} resource classes found");
		Assert.Empty(missing);
	}
}
