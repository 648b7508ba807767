using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using EvernoteSDK;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using Tweetinvi.Models;
using Tweetinvi.Models.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using Xunit;
using ThriftNote = Evernote.ZENTEREX.Type.Note;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// The Evernote import (notes of a notebook handed to the Evernote SDK's stand-in, read by part
/// 088's model and added by the Evernote import pipeline), a note's ENML as HTML, and the Twitter
/// import's converter (tweets handed to it become one text document of the project).
/// </summary>
[Collection(CoreCollection.Name)]
public class EvernoteTwitterImportTests
{
	private readonly CoreStart Start;

	public EvernoteTwitterImportTests(CoreStart start) => Start = start;

	private static string Enml(string body) =>
		"<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
		"<!DOCTYPE en-note SYSTEM \"http://xml.evernote.com/pub/enml2.dtd\">" +
		"<en-note>" + body + "</en-note>";

	/// <summary>A notebook of one note, read as the importer's tree reads it.</summary>
	private static Note ReadNote(string title, string content)
	{
		var thriftNote = new ThriftNote { Guid = Guid.NewGuid().ToString(), Title = title, Content = content, ContentLength = content.Length };
		var notebook = new Notebook(new ENNotebook("Field notes", new[] { thriftNote }));
		notebook.ReadNotes(new List<string> { ".html" }, new Common.Async.NullWorkClient());
		var note = Assert.Single(notebook.Notes);
		Assert.True(note.ResolveContent());
		return note;
	}

	[Fact]
	public void NoteEnmlBecomesHtmlWithItsTextAndFormatting()
	{
		var folder = Path.Combine(Start.Folder, "enml-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		var note = ReadNote("Market visit", Enml("<div>Prices were <b>high</b> and <i>rising</i>.</div><ul><li>apples</li><li>pears</li></ul>"));

		var body = Assert.IsType<EmbeddedResource>(note.Resources[0]);
		var exported = body.ExportResource(folder);

		var html = File.ReadAllText(exported, Encoding.UTF8);
		Assert.Contains("<title>Market visit</title>", html);
		Assert.Contains("<body><div>Prices were <b>high</b> and <i>rising</i>.</div><ul><li>apples</li><li>pears</li></ul></body>", html);
		Assert.DoesNotContain("en-note", html);
	}

	[Fact]
	public void EvernoteNotesImportedIntoAProjectBecomeDocumentsWithTheirText()
	{
		var session = Start.Open(Start.CreateProject("Evernote import"));
		var note = ReadNote("Harbour interview", Enml("<div>The boats left at dawn.</div>"));
		var folder = Path.Combine(Start.Folder, "evernote-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		var items = new List<LocationWorkItem> { new EvernoteLocationWorkItem(note, note.Resources, folder) };

		var pipeline = PipelineDefinition<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem>
			.CreateDefinition(GetEvernoteImportPipelineStepsService.ExecuteEvernoteSteps(session));
		Start.Work(wu => pipeline.Execute(new AddDocumentsParameters(session, wu), items));

		var document = Assert.Single(session.Project.Documents);
		Assert.Equal("Harbour interview", document.Name);
		Assert.Contains("The boats left at dawn.", session.GetTextDocument(document).Text);
		session.Dispose();
	}

	[Fact]
	public void TweetsHandedToTheConverterBecomeOneDocument()
	{
		var session = Start.Open(Start.CreateProject("Twitter import"));
		const string text = "Rain in #Berlin with @anna https://t.co/x1";
		var tweet = new Tweetinvi.Core.Models.Tweet
		{
			FullText = text,
			Text = text,
			CreatedBy = new Tweetinvi.Core.Models.User { Name = "Ben Weber", ScreenName = "benw" },
			CreatedAt = new DateTimeOffset(2024, 5, 1, 9, 30, 0, TimeSpan.Zero),
			Url = "https://twitter.com/benw/status/1",
			Hashtags = { new HashtagEntity { Text = "Berlin", Indices = new[] { 8, 15 } } },
			UserMentions = { new UserMentionEntity { ScreenName = "anna", Name = "Anna", Indices = new[] { 21, 26 } } },
			Urls = { new UrlEntity { URL = "https://t.co/x1", DisplayedURL = "example.org/rain", Indices = new[] { 27, 42 } } },
		};

		// The converter and its interface are internal to the program: they are reached by name.
		var program = typeof(EvernoteLocationWorkItem).Assembly;
		var converterType = program.GetType("RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.ATextTwitterConverter", true);
		var converterInterface = program.GetType("RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.ITwitterConverter", true);
		var converter = Activator.CreateInstance(converterType, true);
		converterInterface.GetMethod("AppendTitle").Invoke(converter, new object[] { "Query: rain" });
		converterInterface.GetMethod("AppendTweet").Invoke(converter, new object[] { tweet });
		var medium = Start.Work(wu => (Medium)converterType.GetMethod("CreateMedium").Invoke(converter, new object[] { session, wu }));
		var document = Start.Work(wu => new CreateDocumentAction("Twitter: rain", medium, session).Execute(wu));

		var documentText = session.GetTextDocument(document).Text;
		Assert.Contains("Query: rain", documentText);
		// The header names the author, the text keeps hashtag and mention and shows the link's
		// displayed address.
		Assert.Contains("Ben Weber @benw", documentText);
		Assert.Contains("Rain in #Berlin with @anna example.org/rain", documentText);
		session.Dispose();
	}
}
