#region Using Directives
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.MediaModel;

#endregion

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents
{
	/// <summary>
	/// This BusinessAction enables the "create document" scenario as well as the rollback of this document
	/// in associated scenarios.
	/// </summary>
	public class CreateDocumentAction : ProjectBusinessAction<Document, NoExecuteParameters>
	{
		#region Static Methods

		/// <summary>
		/// Runs the add-documents pipeline for a single file. Returns null unless exactly one
		/// document comes out of it.
		/// </summary>
		public static Document CreateFor(FileInfo sourceFile, ProjectSession projectSession, WorkUnit workUnit, string preferredName = null)
		{
			Contract.RequiresNotNull(workUnit, nameof(workUnit));
			Contract.ParameterNotUsed(workUnit);

			var locationItems =
				new[] { new FileWorkItem(sourceFile.FullName, preferredName) };

			var pipelineDefinition =
				PipelineDefinition<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem>.CreateDefinition
				(
					GetPipelineStepsService.Execute(projectSession)
				);

			var addedDocumentsResult =
				pipelineDefinition
					.Execute(new AddDocumentsParameters(projectSession, workUnit), null, locationItems)
					.OutputItems
					.Where(item => item.Document != null)
					.Select(item => item.Document)
					.ToArray();

			// Zero results or several results both count as failure.
			return addedDocumentsResult.Length != 1 ? null : addedDocumentsResult.First();
		}

		/// <summary>
		/// Creates a new document that represents the <paramref name="bitmapSource" />.
		/// </summary>
		/// <remarks>
		/// It is the <em>caller responsibility</em> to provide a sensible <paramref name="name" />; it actually is
		/// a file name and not a name per se, just as document names generated otherwise aren't names either.
		/// </remarks>
		[SuppressMessage("Design", "RENVETIX5001:blocks instead of instances provide output from nested scopes")]
		[SuppressMessage("Design", "RENVETIX5001:blocks instead of instances provide output from nested scopes")]
		public static Document CreateFor(BitmapSource bitmapSource, string name, ProjectSession projectSession, WorkUnit workUnit)
		{
			// Set inside the callback because the temporary file exists only within the library's
			// scope.
			Document document = null;

			// Disposing the library removes the temporary PNG, so the document has to be created
			// before this block ends.
			using (var temporaryLibrary = new TemporaryContentLibrary())
			{
				temporaryLibrary.WithWriteStreamOnNewFileDo(
					                ".png".NlsNeutral(),
					                str =>
					                {
						                var encoder = new PngBitmapEncoder();
						                encoder.Frames.Add(BitmapFrame.Create(bitmapSource));
						                encoder.Save(str);
					                }
				                ).WithReadableFileDo(tempFile =>
				                {
					                // The given name is passed as the preferred name, so the
					                // ".png" temporary file name does not become the document
					                // name.
					                document = CreateFor(tempFile, projectSession, workUnit, name);
				                }
				                );
			}

			return document;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The number for the document which is only set by the interim <see cref="WorkspaceModel" />.
		/// </summary>
		public int DocumentNumber { get; }

		public Medium Medium { get; }

		/// <summary>
		/// Gets or sets the <see cref="Folder">Folder</see> that the document instance created
		/// by this <see cref="BusinessAction"/> will be a member of.
		/// Can be <code>null</code>, which is the default.
		/// </summary>

		public Folder Folder { get; set; }

		/// <summary>
		/// The name of the document.
		/// </summary>
		public string Name
		{
			// The name is stored in the naming rule, which validates it and supplies the
			// conforming name used on execute.
			get => Rule.Name;
			set
			{
				Rule.Name = value;

				ClearValidationResults();
			}
		}

		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

		#endregion

		#region Constructors

		public CreateDocumentAction(string name, Medium medium, ProjectSession session) : base(session)
		{
			this.Name = name;
			Medium = medium;
		}

		/// <summary>
		/// This constructor is only used by the interim <see cref="WorkspaceModel" /> and sets
		/// the <see cref="DocumentNumber">number</see> for the document to add by hand as well as assigning a
		/// <see cref="Name">name</see>
		/// </summary>
		/// <param name="name"></param>
		/// <param name="number"></param>
		/// <param name="session"></param>
		internal CreateDocumentAction(string name, int number, ProjectSession session) : base(session)
		{
			DocumentNumber = number;
			// Writes the rule directly, bypassing the Name setter, so validation results are not
			// cleared.
			Rule.Name = name;
		}

		#endregion

		#region Methods

		[SuppressMessage("RENVETIX", "RENVETIX9002:Large methods should be composed of smaller methods where possible.")]
		[SuppressMessage("Design", "RENVETIX5006:only one exit point per method")]
		protected override Document InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			// Uses the conforming name, not the raw one, for the new document.
			var document = new Document(Rule.ConformingName, this.Author, Owner);

			// The number is assigned before the document is added to the project.
			CurrentProject.AutoNumberDocument(document);

			document.Medium = Medium;

			var layer = new Layer(null, this.Author, Owner);
			// Every new document starts with one layer.
			document.AddLayer(layer);

			if (Folder != null)
			{
				document.Folder = Folder;
			}

			CurrentProject.AddDocument(document);

			if (document.IsPDFDocument)
			{
				ITelemetry.TrackEvent("PDF document added.", null, null);
			}
			return document;
		}

		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();

			AddValidationResults(Rule.ValidateName());
		}
		#endregion

		#region As yet unsorted

		private readonly EntityNamingRule Rule = new EntityNamingRule();

		#endregion
	}
}
