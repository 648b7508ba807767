/*
 * Keeps the locally stored ProjectInfo record of a project in step with the project itself. The
 * instance action takes either a project session or a library and finds or creates the record. It
 * refreshes the record from the library, copies save ids, comment extract and password flag, and
 * then saves it. Static helpers do the same for cloud projects, keyed by project id and cloud id
 * and fed either from a session or from a string metadata dictionary. Comment extracts are cut to
 * 200 characters. Timestamps in metadata are read as UTC.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Security;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
	public class UpdateProjectInfoAction : ApplicationBusinessAction<ProjectInfo, NoExecuteParameters>
	{
		private ProjectSession ProjectSessionToUpdateFor;
		private readonly ProjectLibrary _ProjectLibraryToUpdateFor;
		private readonly ProjectInfo InfoToUpdateFor;
		private readonly string ProjectComment;
		public bool RegisterAsOpened;

		/// <summary>
		/// Built from a session, the library is read from the session's CurrentLibrary at each
		/// access, so it is the one the session holds when the action runs. Otherwise it is the
		/// library passed in.
		/// </summary>
		private ProjectLibrary ProjectLibraryToUpdateFor
		{
			get
			{
				return ProjectSessionToUpdateFor != null
					? ProjectSessionToUpdateFor?.CurrentLibrary
					: _ProjectLibraryToUpdateFor;
			}
		}

		private CoreModel.Project ProjectToUpdateFor => ProjectLibraryToUpdateFor.Project;

		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Supports;

		public UpdateProjectInfoAction(ApplicationSession session, ProjectSession projectSessionToUpdateFor) : base(session)
		{
			Contract.RequiresNotNull(projectSessionToUpdateFor, nameof(projectSessionToUpdateFor));
			ProjectSessionToUpdateFor = projectSessionToUpdateFor;
		}

		public UpdateProjectInfoAction(ApplicationSession session, ProjectLibrary projectLibraryToUpdateFor, string comment = null) : base(session)
		{
			Contract.RequiresNotNull(projectLibraryToUpdateFor, nameof(projectLibraryToUpdateFor));
			ProjectComment = comment;
			_ProjectLibraryToUpdateFor = projectLibraryToUpdateFor;
		}
		
		/// <summary>
		/// The info's comment extract is the comment for a newly created record, and its
		/// CurrentUserId is copied onto the stored record.
		/// </summary>
		public UpdateProjectInfoAction(
			ApplicationSession session, 
			ProjectLibrary projectLibraryToUpdateFor, 
			ProjectInfo info) : this(session, projectLibraryToUpdateFor, info?.CommentExtract)
		{
			InfoToUpdateFor = info;
		}

		protected override ProjectInfo InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			// An existing record is refreshed from the library. A missing one is created with
			// ProjectComment, which is null when the action was built from a session;
			// UpdateComment then fills it in.
			var info = LocalLibrary.GetProjectInfo(ProjectLibraryToUpdateFor);
			if (info != null)
			{
				info.Update(ProjectLibraryToUpdateFor);
			}
			else
			{
				info = new ProjectInfo(ProjectLibraryToUpdateFor, ProjectComment);
				var added = DateTime.Now;
				var created = info.Created;
				// If the project was created less than 10 seconds ago, Added takes the creation
				// time: created 4 seconds ago gives equal stamps, while created 15 seconds ago
				// keeps the current time.
				if (Math.Abs((added - created).TotalSeconds) < 10d)
				{
					added = created;
				}
				info.Added = added;
			}
			if (InfoToUpdateFor != null)
			{
				info.CurrentUserId = InfoToUpdateFor.CurrentUserId;
			}

			info.TakeSaveIds(ProjectLibraryToUpdateFor.Project);
			
			UpdateComment(info);
			UpdatePasswordProtected(info);
			// RegisterAsOpened is a public field, so callers must set it before execution to stamp
			// LastOpened.
			if (RegisterAsOpened)
			{
				info.LastOpened = DateTime.Now;
			}
			
			LocalLibrary.SaveProjectInfo(info);

			return info;
		}
		
		/// <summary>
		/// An existing record is returned untouched. Metadata is applied before Added is set, so a
		/// "Created" value from the metadata is what the 10-second comparison uses.
		/// </summary>
		public static ProjectInfo CreateCloudProjectInfo(ApplicationSession session, Guid projectId, Guid cloudId, Guid saveId, string projectName, IDictionary<string, string> metaData)
		{
			var info = session.LocalLibrary.GetProjectInfo(projectId, cloudId);
			if (info == null)
			{
				info = new ProjectInfo(projectId, cloudId, saveId, projectName);
				UpdateMetaDataForProjectInfo(info, metaData);
				var added = DateTime.Now;
				var created = info.Created;
				if (Math.Abs((added - created).TotalSeconds) < 10d)
				{
					added = created;
				}
				info.Added = added;
				session.LocalLibrary.SaveProjectInfo(info);
			}

			return info;
		}
		
		public static ProjectInfo UpdateCloudProjectInfo(ApplicationSession session, ProjectSession projectSession, ProjectInfo infoToUpdate)
		{
			// Only a record that is already stored is refreshed. Name, library uuid, save ids,
			// comment extract, library-derived data and the password flag all come from the
			// session.
			var info = session.LocalLibrary.GetProjectInfo(projectSession.Project.Id, infoToUpdate.CloudId);
			if (info != null)
			{
				info.LibraryUuid = projectSession.CurrentLibrary.Uuid;
				info.Name = projectSession.Project.Name;
				info.TakeSaveIds(projectSession.Project);

				string comment = null;
				var commentObject = (projectSession.Project as CoreModel.Project)?.Comment;
				if (commentObject != null)
				{
					comment = projectSession.GetTextDocument(commentObject.Medium)?.Text;
				}
				// Comments of up to 200 characters are kept whole. A 250-character comment becomes
				// its first 200 characters plus an ellipsis.
				if (string.IsNullOrEmpty(comment))
				{
					info.CommentExtract = null;
				}
				else if (comment.Length <= 200)
				{
					info.CommentExtract = comment;
				}
				else
				{
					info.CommentExtract = comment.Substring(0, 200) + "…".NlsNeutral();
				}
				
				info.Update(projectSession.CurrentLibrary);

				var attributes = LoadProjectAttributesAction.FromLibrary(projectSession.CurrentLibrary);
				// A missing password is treated as an empty byte array, so the flag is always
				// recomputed here. The instance action, by contrast, leaves the flag unchanged.
				if (attributes.Password == null) attributes.Password = Array.Empty<byte>();
				info.PasswordProtected = !PasswordHelper.ProjectPasswordIsEmpty(info.ProjectUuid, attributes.Password);
			}

			session.LocalLibrary.SaveProjectInfo(info);
			return info;
		}
		
		/// <summary>
		/// Only a record that is already stored gets the new name, save id and metadata values.
		/// </summary>
		public static ProjectInfo UpdateCloudProjectInfo(ApplicationSession session, Guid projectId, Guid cloudId, Guid saveId, string projectName, IDictionary<string, string> metaData)
		{
			var info = session.LocalLibrary.GetProjectInfo(projectId, cloudId);
			if (info != null)
			{
				info.Name = projectName;
				info.SaveId = saveId;
				UpdateMetaDataForProjectInfo(info, metaData);
			}

			session.LocalLibrary.SaveProjectInfo(info);
			return info;
		}
		
		/// <summary>
		/// Keys must match exactly, and unknown keys are ignored. A value that fails to parse
		/// leaves its field unchanged; counts are parsed with the current culture.
		/// </summary>
		private static void UpdateMetaDataForProjectInfo(ProjectInfo projectInfo, IDictionary<string, string> metaData)
		{
			foreach (var keyValuePair in metaData)
			{
				int parsedInt;
				DateTime parsedDateTime;
				switch (keyValuePair.Key)
				{
					case "Comment":
						projectInfo.CommentExtract = keyValuePair.Value;
						break;
					case "NumberOfDocuments":
						if (!int.TryParse(keyValuePair.Value, out parsedInt)) break;
						projectInfo.NumberOfDocuments = parsedInt;
						break;
					case "NumberOfQuotations":
						if (!int.TryParse(keyValuePair.Value, out parsedInt)) break;
						projectInfo.NumberOfQuotations = parsedInt;
						break;
					case "NumberOfCodes":
						if (!int.TryParse(keyValuePair.Value, out parsedInt)) break;
						projectInfo.NumberOfCodes = parsedInt;
						break;
					case "NumberOfMemos":
						if (!int.TryParse(keyValuePair.Value, out parsedInt)) break;
						projectInfo.NumberOfMemos = parsedInt;
						break;
					case "NumberOfNetworkViews":
						if (!int.TryParse(keyValuePair.Value, out parsedInt)) break;
						projectInfo.NumberOfNetworkViews = parsedInt;
						break;
					case "Created":
						// The timestamp must have exactly the form yyyy-MM-ddTHH:mm:ssZ. It is
						// read as UTC and stored converted to local time.
						if (!DateTime.TryParseExact(keyValuePair.Value, "yyyy-MM-ddTHH:mm:ssZ".NlsNeutral(),
							System.Globalization.CultureInfo.InvariantCulture,
							System.Globalization.DateTimeStyles.AdjustToUniversal, out parsedDateTime)) break;
						projectInfo.Created = parsedDateTime.ToLocalTime();
						break;
					case "LastModified":
						if (!DateTime.TryParseExact(keyValuePair.Value, 
							    "yyyy-MM-ddTHH:mm:ssZ".NlsNeutral(),
							    System.Globalization.CultureInfo.InvariantCulture, 
							    System.Globalization.DateTimeStyles.AdjustToUniversal, 
							    out parsedDateTime)) break;
						// A parsed minimum date is skipped, so the previous LastModified stays.
						if (parsedDateTime == DateTime.MinValue) break;
						projectInfo.LastModified = parsedDateTime.ToLocalTime();
						break;
				}
			}
		}

		private void UpdateComment(ProjectInfo projectInfo)
		{
			// Only session-built actions rewrite the extract. Library-built ones keep the comment
			// from the constructor or from the stored record.
			if (ProjectSessionToUpdateFor == null) return;

			string comment = null;
			var commentObject = (ProjectToUpdateFor as CoreModel.Project)?.Comment;
			if (commentObject != null)
			{
				comment = ProjectSessionToUpdateFor.GetTextDocument(commentObject.Medium)?.Text;
			}
			if (string.IsNullOrEmpty(comment))
			{
				projectInfo.CommentExtract = null;
			}
			else if (comment.Length <= 200)
			{
				projectInfo.CommentExtract = comment;
			}
			else
			{
				projectInfo.CommentExtract = comment.Substring(0, 200) + "…".NlsNeutral();
			}
		}

		private void UpdatePasswordProtected(ProjectInfo projectInfo)
		{
			var attributes = LoadProjectAttributesAction.FromLibrary(ProjectLibraryToUpdateFor);
			// Without a stored password, PasswordProtected keeps its previous value.
			if (attributes.Password == null) return;
			projectInfo.PasswordProtected = !PasswordHelper.ProjectPasswordIsEmpty(ProjectToUpdateFor.Id, attributes.Password);
		}
	}
}
