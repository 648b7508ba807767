using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents
{
	/// <summary>
	/// Writes the content of a document (the file it was made from) into a folder, named after the
	/// document with its medium's file extension. An existing file of that name is replaced.
	/// </summary>
	public class ExportDocumentContentAction : ProjectBusinessAction<bool, NoExecuteParameters>
	{
		private readonly Document Document;
		private readonly string Folder;

		public ExportDocumentContentAction(ProjectSession session, Document document, string folder) : base(session)
		{
			Document = document;
			Folder = folder;
		}

		/// <summary>
		/// Runs only outside a transaction.
		/// </summary>
		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;

		/// <summary>
		/// Returns false when the document has no content.
		/// </summary>
		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			return ExportContent(Session, Document, Folder);
		}

		/// <summary>
		/// Copies the document's content into the folder; false when it has none.
		/// </summary>
		internal static bool ExportContent(ProjectSession session, Document document, string folder)
		{
			var medium = document?.Medium;
			if (medium?.CurrentContentHandle == null)
			{
				return false;
			}

			var name = new string(document.Name.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());
			var extension = medium.FileExtension ?? string.Empty;
			if (extension.Length > 0 && !extension.StartsWith("."))
			{
				extension = "." + extension;
			}

			var path = Path.Combine(folder, name + extension);
			session.GetContentReadAccess(medium).WithContentReadStreamDo(stream =>
			{
				using (var file = File.Create(path))
				{
					stream.CopyTo(file);
				}
			});
			return true;
		}
	}
}
