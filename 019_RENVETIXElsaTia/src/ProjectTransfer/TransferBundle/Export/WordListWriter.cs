/*
 * Serializes a project's word lists into the transfer bundle, one archive element per list. Each
 * list is first built as an XML element tree and written indented, as UTF-8 without a byte order
 * mark, into a memory stream. That buffer is then passed through the bundle normalizer into the
 * stream of a newly prepared archive element. The Writer field holds the XmlWriter for the list
 * currently being written.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using RENVETIX.ElsaTia.BusinessFramework.ImportExport;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.TransferBundle;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Export
{
	internal class WordListWriter
	{
		private readonly TransferBundleProject ProjectArchive;
		private readonly ProjectSession ProjectSession;
		private readonly ModelMapper ModelMapper;
		public ProgressClient ProgressClient { get; }

		private Project Project => ProjectSession.Project;
		private XmlWriter Writer;
		/// <summary>
		/// Every element is created in this fixed namespace, because CreateElement prefixes each
		/// name with it.
		/// </summary>
		private static XNamespace ModelNamespace = XNamespace.Get("http://www.atlasti.com/hu/desktop/ns2015".NlsNeutral());

		public WordListWriter(TransferBundleProject projectArchive, ModelMapper modelMapper, ProjectSession projectSession, ProgressClient progressClient)
		{
			Contract.RequiresNotNull(projectArchive, nameof(projectArchive));
			Contract.RequiresNotNull(modelMapper, nameof(modelMapper));
			Contract.RequiresNotNull(projectSession, nameof(projectSession));

			this.ProjectArchive = projectArchive;
			this.ModelMapper = modelMapper;
			this.ProjectSession = projectSession;
			this.ProgressClient = progressClient;
		}

		internal void WriteAllWordlists()
		{
			foreach(var wordList in Project.WordLists)
				AddWordList(wordList);
		}

		public void AddWordList(WordList wordList)
		{
			// The XmlWriter in WriteWordListToStream is disposed before normalization, which
			// flushes its output. By default it leaves this stream open, so NormalizeXml can still
			// read it.
			using var memoryStream = new MemoryStream();
			WriteWordListToStream(wordList, memoryStream);

			using var writeStream = ProjectArchive.ArchiveContentProvider.PrepareWordListElement(wordList).Open();
			ProjectBundleModelNormalizer.NormalizeXml(memoryStream, writeStream);
		}

		private void WriteWordListToStream(WordList wordList, Stream writeStream)
		{
			var settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.Encoding = new UTF8Encoding(false);

			using var writer = Writer = XmlWriter.Create(writeStream, settings);
			var definition = CreateElement("wordList".NlsNeutral());
			definition.Add(ModelWriter.GuidAttribute(wordList.Id));
			definition.Add(new XAttribute("name".NlsNeutral(), wordList.Name));
			// Any list type other than Go is written as "stop".
			var type = wordList.ListType == WordListType.Go ? "go".NlsNeutral() : "stop".NlsNeutral();
			definition.Add(new XAttribute("listType".NlsNeutral(), type));

			// A null or empty comment is left out rather than written as an empty attribute.
			if (!string.IsNullOrEmpty(wordList.Comment))
				definition.Add(new XAttribute("commentString".NlsNeutral(), wordList.Comment));

			foreach(var word in wordList.Contents)
			{
				var entryElement = CreateElement("wordListEntry".NlsNeutral());
				entryElement.Add(ModelWriter.GuidAttribute(word.Id));
				entryElement.Add(new XAttribute("text".NlsNeutral(), word.Text));
				entryElement.Add(ModelWriter.BoolAttribute("isEnabled".NlsNeutral(), word.IsEnabled));
				entryElement.Add(ModelWriter.BoolAttribute("isRegEx".NlsNeutral(), word.IsRegularExpression));

				if (!string.IsNullOrEmpty(word.Comment))
					entryElement.Add(new XAttribute("commentString".NlsNeutral(), word.Comment));

				definition.Add(entryElement);
			}

			// The complete tree, with all entries added, is written in one step at the end.
			definition.WriteTo(Writer);
		}

		private XElement CreateElement(string elementName)
			=> new XElement(ModelNamespace + elementName);
	}
}
