/*
 * A validation error that keeps the library base path that was not found. The constructor rejects
 * a null, empty or whitespace path before storing it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking
{
	public class LibraryPathNotFoundError : LibraryRelatedError
	{
		public LibraryPathNotFoundError(string basePath)
		{
			Contract.RequiresNotEmptyOrWhiteSpace(basePath, nameof(basePath));

			BasePath = basePath;
		}

		public string BasePath { get; }

		public override UiString DefaultErrorText => global::RENVETIX.ElsaTia.I18N.UiStrings.LibraryPathNotFoundError__The_path_to_the_ElsaTia_library_is_invalid〳Period〵.UiString();
	}
}
