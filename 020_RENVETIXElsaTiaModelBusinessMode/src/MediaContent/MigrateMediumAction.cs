/*
 * Copies a medium, with its content, children and attachments, from a source accessor into either
 * the local library or the current project library, and returns an accessor for the new medium.
 * InternalExecute first reads every content identifier of the source. It may then return an
 * existing project medium with matching content. Otherwise it obtains a target content provider
 * and, for each piece of content, reuses valid content, repairs broken content or copies the
 * source content, then builds the new Medium. GetTargetContentProvider and
 * ReleaseTargetContentProvider must be called as a pair around that work, and the release happens
 * in a finally block. Static helpers build media from a temporary content library and repair
 * broken target content by copying the source over it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using static RENVETIX.ElsaTia.Model.Data.LocalLibrary;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;
using NLog;
using CanBeNullAttribute = JetBrains.Annotations.CanBeNullAttribute;

namespace RENVETIX.ElsaTia.Model.BusinessModel.MediaContent
{
	/// <summary>Business operation to migrate medium from one Library into another.<para /> Hereby:<br />- the medium will be recreated<br />- children are being checked for existence in the target library and recreated if needed<br />- * possible */ content is being copied are part of the Medium migration (for example when migrated into the Local library)</summary>
	public partial class MigrateMediumAction : ProjectBusinessAction<MediaAccessor, NoExecuteParameters>
	{
		/// <summary>
		/// Source of all content and metadata; SourceMedium reads its Medium on each access.
		/// </summary>
		private readonly MediaAccessor SourceMediaAccessor;
		private Medium SourceMedium { get { return SourceMediaAccessor.Medium; } }
		public MigrateMediumParameters MigrateMediumParameters { get; }
		/// <summary>
		/// The null-conditional chains make these flags read false, and the desired values read
		/// null, when no parameters or no linking rule are present.
		/// </summary>
		private bool UseLocalLibrary { get { return MigrateMediumParameters?.UseLocalLibrary ?? false; } }
		private bool ReUseExistingMedium { get { return MigrateMediumParameters?.ReUseExistingMedium ?? false; } }
		private bool MigrateToLinkedDocumentsFolder { get { return MigrateMediumParameters?.LinkingRule?.MigrateToLinkedDocumentsFolder ?? false; } }
		private Guid? DesiredGuid { get { return MigrateMediumParameters?.DesiredGuid; } }
		private string DesiredFileExtension { get { return MigrateMediumParameters?.DesiredFileExtension; } }
		private ProjectSession ProjectSession { get { return Session; } }
		private ProjectLibrary ProjectLibrary { get { return ProjectSession.CurrentLibrary; } }
		private LocalLibrary LocalLibrary { get { return ApplicationSession.LocalLibrary; } }

		/// <summary>
		/// Set only between GetTargetContentProvider and ReleaseTargetContentProvider during one
		/// InternalExecute; null outside that span.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", Justification = "Dipsose is called from the inheriting classes")]
		private TransactionalLocalLibraryContentProvider TransactionalLocalLibraryContentProvider;

		/// <summary>
		/// In local mode, one transactional provider is created lazily and returned on every call
		/// until it is released; otherwise the project library itself is the target.
		/// </summary>
		private IContentProvider GetTargetContentProvider()
		{
			if (UseLocalLibrary)
			{
				if (TransactionalLocalLibraryContentProvider == null)
				{
					//Required: MediaAccessors cannot be used for the TemporaryContentLibrary (especially internal content has issues as a moved Accessor will__destroy__)
					TransactionalLocalLibraryContentProvider = new TransactionalLocalLibraryContentProvider(LocalLibrary);
				}

				return TransactionalLocalLibraryContentProvider;
			}

			return ProjectLibrary;
		}

		/// <summary>
		/// Disposes and clears the transactional provider, so a later GetTargetContentProvider
		/// creates a new one. It returns the plain LocalLibrary or ProjectLibrary as the read
		/// provider for the resulting accessor, so that accessor never holds the disposed wrapper.
		/// </summary>
		private IReadContentProvider ReleaseTargetContentProvider()
		{
			if (TransactionalLocalLibraryContentProvider != null)
			{
				TransactionalLocalLibraryContentProvider.Dispose();
				TransactionalLocalLibraryContentProvider = null;
			}

			return UseLocalLibrary ? (IReadContentProvider)LocalLibrary : ProjectLibrary;
		}

		/// <summary>
		/// The flags are passed on with takeAttributesFromSouce before useLocalLibrary, the reverse
		/// of this signature's order.
		/// </summary>
		public MigrateMediumAction(ProjectSession projectSession, MediaAccessor sourceMediaAccessor, bool useLocalLibrary, bool takeAttributesFromSouce = true, Func<User, User> userMapFunction = null)
			: this(projectSession, sourceMediaAccessor, new MigrateMediumParameters(sourceMediaAccessor, takeAttributesFromSouce, useLocalLibrary, userMapFunction))
		{
		}

		/// <summary>
		/// Targets the local library without taking attributes from the source, and keeps the
		/// source file extension; InternalExecute applies it to the new medium through
		/// DesiredFileExtension.
		/// </summary>
		public static MigrateMediumAction ForNonLinkedMediumOnPipeline(ProjectSession projectSession, MediaAccessor sourceMediaAccessor)
		{
			var param = new MigrateMediumParameters(sourceMediaAccessor, false, true, null);
			param.DesiredFileExtension = sourceMediaAccessor?.Medium?.FileExtension;
			return new MigrateMediumAction(projectSession, sourceMediaAccessor, param);
		}

		public MigrateMediumAction(ProjectSession projectSession, MediaAccessor sourceMediaAccessor, LinkedMediaSupportRule linkingRule, bool takeAttributesFromSouce = true)
			: this(projectSession, sourceMediaAccessor, new MigrateMediumParameters(sourceMediaAccessor, takeAttributesFromSouce, linkingRule, null))
		{
		}

		public MigrateMediumAction(ProjectSession projectSession, MediaAccessor sourceMediaAccessor, MigrateMediumParameters migrateMediumParameters) : base(projectSession)
		{
			SourceMediaAccessor = sourceMediaAccessor;
			MigrateMediumParameters = migrateMediumParameters;
		}

		/// <summary>
		/// Targets the project library and takes attributes from the source, but does not keep the
		/// source Guid.
		/// </summary>
		public static MigrateMediumAction ForNonDocument(ProjectSession projectSession, MediaAccessor sourceMediaAccessor, Func<User, User> userMapFunction)
		{
			var result = new MigrateMediumAction(projectSession, sourceMediaAccessor, false, true, userMapFunction);
			result.DontUseSourceGuid();
			return result;
		}

		public void DontUseSourceGuid()
		{
			MigrateMediumParameters.DontUseSourceGuid();
		}

		/// <summary>
		/// Makes each imported child that has no existing target content go through
		/// CheckSubContentFileNameIssue, which may give it a shortened file name.
		/// </summary>
		public void CheckSubcontentIssue()
		{
			MigrateMediumParameters.CheckSubcontentIssue = true;
		}

		/// <summary>Tries to import the Medium. Returns the Medium or NULL if it failed.</summary>
		public static Medium MediumForDocument(ProjectSession projectSession, MediaAccessor sourceMediaAccessor, Func<User, User> userMapFunction, WorkUnit wu)
		{
			Medium targetMedium = null;
			// GoogleEarth media are not migrated; a new medium with a fresh Guid is built instead.
			// For other types, a null result from Execute gives null.
			if (sourceMediaAccessor.Medium.MediaType == MediaContentType.GoogleEarth)
			{
				targetMedium = GetGeoMedium(projectSession);
			}
			else
			{
				var creatorParameters = MigrateMediumParameters.ForLinkableDocumentContent(sourceMediaAccessor, userMapFunction);
				var migrator = new MigrateMediumAction(projectSession, sourceMediaAccessor, creatorParameters);
				targetMedium = migrator.Execute(wu)?.Medium;
			}
			return targetMedium;
		}

		/// <summary>
		/// The action joins an ambient transaction when one exists but does not require one.
		/// </summary>
		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Supports;

		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();
			// Linked-folder problems become validation errors before execution starts.
			var linkedFolderErrors = MigrateMediumParameters.ValidateLinkedFolder();
			if (linkedFolderErrors.Any())
			{
				ValidationErrors.AddRange(linkedFolderErrors);
			}
		}

		protected override MediaAccessor InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			// Reading the property forces the medium to load before anything else uses it.
			var _ = SourceMedium; //Will load the medium
			// Reads every source identifier before any target content is created.
			ValidateSourceHandleContentIdentifiers();

			var sourceMainHandle = SourceMediaAccessor.MainHandle;
			// Snapshot of the attachments; the reuse query below enumerates it once per candidate
			// medium.
			var sourceAttachments = SourceMediaAccessor.Attachments.ToArray();

			// A medium already in the project under the desired Guid. It is reused as is when
			// reuse is on, and it blocks recreation otherwise.
			var existingMedium = DesiredGuid != null ? ProjectLibrary.Media.FirstOrDefault(medium => medium.Id == DesiredGuid.Value) : null;

			if (ReUseExistingMedium)
			{
				// A candidate must have main content matching the source, a same-typed attachment
				// with matching content for every source attachment, and readable content. With no
				// source attachments, All is true, so only the main content and readability
				// decide. An existing medium with the desired Guid skips all of these checks.
				var reuseableMedium = existingMedium ?? ProjectLibrary.Media.Where(medium => medium.CurrentContentHandle != null).Where(medium => medium.CurrentContentHandle.DescribesSameContentAs(sourceMainHandle)).Where(medium =>
					   sourceAttachments.All(sourceAttachment => medium.Attachments.Any(currentAttachment =>
					 currentAttachment.HasSameTypeAs(sourceAttachment) &&
					 currentAttachment.Handle.DescribesSameContentAs(sourceAttachment.Handle))))
				.Where(medium => ProjectSession.GetContentReadAccess(medium).ContentExists())
					.FirstOrDefault();

				// Returning here happens before any target provider exists, so nothing has to be
				// released.
				if (reuseableMedium != null) return new MediaAccessor(ProjectSession, reuseableMedium);
			}

			// Obtained outside the try; the finally block releases it whether or not the copying
			// succeeds.
			var targetProvider = GetTargetContentProvider();
			Medium desiredMedium;
			IReadContentProvider usedProvider;
			try
			{
				var sourceMainAccess = SourceMediaAccessor.GetMainAccess();
				var sourceContentIdentifier = sourceMainAccess.ValidatedContentIdentifier();

				// Internal content is only allowed when the source has no children.
				bool mayUseInternalContent = !SourceMediaAccessor.HasChildren;

				MediaContentHandle mainTargetHandle = null;
				// With the linked-documents rule, the target handle comes from the linked folder.
				// Otherwise content already registered on the target under the same identifier is
				// reused, or repaired if it is broken.
				if (MigrateToLinkedDocumentsFolder)
				{
					mainTargetHandle = MigrateMediumParameters.DetectLinkedContentHandle(sourceContentIdentifier);
				}
				else
				{
					mainTargetHandle = DetectAndValidateExistingContentOn(targetProvider, sourceContentIdentifier, sourceMainAccess);
				}

				// Nothing found or repairable, so the source main content is copied to new content
				// on the target.
				if (mainTargetHandle == null)
				{
					mainTargetHandle = CreateMainTargetHandle(sourceMainAccess, sourceContentIdentifier, targetProvider, mayUseInternalContent);
				}

				if (mainTargetHandle == null) throw new InvalidDataException("Failed to retrieve content handle for medium.".NlsNeutral());

				// When recreating, a desired Guid that already exists in the project is an error.
				// Without recreation, a new Medium takes only name, type and the action's author
				// and owner from the source.
				if (MigrateMediumParameters.MediumHasToBeRecreated)
				{
					if (existingMedium != null && DesiredGuid.HasValue)
						throw new InvalidDataException("Tried to migrate a medium that already exists.".NlsNeutral());

					desiredMedium = MigrateMediumParameters.RecreateMedium(SourceMedium, mainTargetHandle);
				}
				else
				{
					desiredMedium = new Medium(SourceMedium.Name, mainTargetHandle, SourceMedium.MediaType, Author, Owner);
				}

				// Fills in the current user as owner and a creation entry when the medium did not
				// get them.
				if (desiredMedium.Owner == null) desiredMedium.Owner = Session.CurrentUser;

				if (desiredMedium.ChangeLog.CreationEntry == null) desiredMedium.RecordCreation(desiredMedium.Owner);

				if (!string.IsNullOrEmpty(DesiredFileExtension))
				{
					desiredMedium.FileExtension = DesiredFileExtension;
				}
				// For each child, existing target content is looked up and verified or repaired.
				// Only when none is usable is the child imported, under the shortened name when
				// CheckSubContentFileNameIssue returns one. Returning true continues with the next
				// child.
				SourceMediaAccessor.WithAccessToAllChildrenDoWhile(childAccessor =>
				{
					var desiredSubHandle = targetProvider.FindChildContent(childAccessor);
					desiredSubHandle = VerifyExistingSubHandle(targetProvider, desiredSubHandle, childAccessor);

					if (desiredSubHandle == null)
					{
						string overridenFName = null;
						if (MigrateMediumParameters.CheckSubcontentIssue)
						{
							overridenFName = CheckSubContentFileNameIssue(childAccessor);
						}
						desiredSubHandle = !string.IsNullOrEmpty(overridenFName)
							? targetProvider.ImportChildContentAs(childAccessor, overridenFName).Handle
							: targetProvider.ImportChildContent(childAccessor).Handle;

					}

					desiredMedium.Children.Add(new MediaContentChild(desiredSubHandle));

					return true;
				});

				// Each attachment is cloned with a handle pointing at target content, found or
				// copied by MigrateAttachment.
				SourceMediaAccessor.WithAccessToAllAttachmentsDoWhile((attachmentAccessor, attachment) =>
				{
					var desiredSubHandle = MigrateAttachment(targetProvider, attachmentAccessor, attachment);
					desiredMedium.Attachments.Add(attachment.Clone(desiredSubHandle));
					return true;
				});
			}
			finally
			{
				// usedProvider is only assigned here, so it is set on every path that reaches the
				// code below.
				usedProvider = ReleaseTargetContentProvider();
			}

			var createdAccessor = new MediaAccessor(usedProvider, desiredMedium);
			// Associated information is created only after the accessor points at the read
			// provider.
			EnsureAssociatedInformationToBePresent(Session, executeParameters.WorkUnit, createdAccessor);

			return createdAccessor;
		}

		/// <summary>
		/// Applies only to content in the project library or in files. When the split gives more
		/// than one part, the first part is kept with the extension: parts ["a","b"] and ext ".png"
		/// give "a.png". Otherwise null keeps the original name.
		/// </summary>
		private string CheckSubContentFileNameIssue(IContentReadAccess childAccessor)
		{
			var sourceHandle = childAccessor.Handle;
			var locTypeCheck = sourceHandle.LocationType == MediaContentLocationType.ProjectLibrary ||
								sourceHandle.LocationType == MediaContentLocationType.File;

			if (!locTypeCheck)
				return null;

			ValidateMediaChildsAction.SplitFileName(sourceHandle.ContentLocation, out var parts, out var ext);
			if (parts.Length <= 1)
			{
				return null;
			}

			return $"{parts[0]}{ext}";
		}

		/// <summary>Processes one child of the medium that will not be changed (the file set will not be changed) -&gt; filename issue</summary>
		public static bool MoveChildToNewLocation(ProjectSession projectSession, MediaContentHandle childHandle, Medium hostingMedium, string desiredNewLocation)
		{
			// Returns false when no child of the medium has this handle, comparing with ==.
			var child = hostingMedium.Children.FirstOrDefault(ch => ch.Handle == childHandle);
			if (child == null) return false;

			//check that I can move
			var checkHandle = childHandle.Clone();
			checkHandle.ContentLocation = desiredNewLocation;
			var finalAccess = projectSession.GetContentReadAccess(checkHandle);

			var provider = (IContentProvider)null;
			// Handles with the ProjectLibrary location type are imported through a transactional
			// local-library provider; all others are imported through the current project library.
			var isLocalLib = childHandle.LocationType == MediaContentLocationType.ProjectLibrary;

			// Import happens only when the new location is empty; otherwise the existing content
			// there is used unchanged.
			if (!finalAccess.ContentExists())
			{
				//localize source
				provider = isLocalLib
					?
						new TransactionalLocalLibraryContentProvider(projectSession.ApplicationSession.LocalLibrary)
					:
						projectSession.CurrentLibrary as IContentProvider;

				var sourceAccess = projectSession.GetContentReadAccess(childHandle);
				//move or copy - (not always, upper context takes care of arguments)
				checkHandle = provider.ImportChildContentAs(sourceAccess, desiredNewLocation).Handle;

			}

			// The child is replaced in both cases. Only a transactional provider is disposed, and
			// provider stays null when nothing was imported.
			hostingMedium.ReplaceChildBy(child, new MediaContentChild(checkHandle));
			(provider as TransactionalLocalLibraryContentProvider)?.Dispose();

			return true;
		}

		[SuppressMessage("Style", "IDE0060")]
		public static void EnsureAssociatedInformationToBePresent(ProjectSession projectSession, WorkUnit workUnit, MediaAccessor mediaAccessor)
		{
			// Media whose main content is declared missing get no associated information.
			// AlwaysOverwriteExisting false leaves information already present untouched.
			if (mediaAccessor.GetMainAccess().ContentIsDeclaredAsMissing())
				return;
			var parameter = new CreateAssociatedInformationService.Parameters
			{
				Medium = mediaAccessor.Medium,
				WorkUnit = workUnit,
				AlwaysOverwriteExisting = false
			};
			CreateAssociatedInformationService.Execute(projectSession, parameter);
		}

		/// <summary>
		/// Sorts the content found under the identifier into valid and invalid results, and prefers
		/// the first valid handle. Every invalid result is still repaired, even when a valid one
		/// exists. A repaired handle is returned only when no valid handle was found, and null
		/// means the caller must copy.
		/// </summary>
		private static MediaContentHandle DetectAndValidateExistingContentOn(IContentProvider targetProvider,
			ContentIdentifier requestedContentIdentifier, IContentReadAccess sourceReadAccessor)
		{
			MediaContentHandle result = null;
			// ToArray runs the lazy validation once.
			var existingContentResults = ValidateContentRegisteredOn(targetProvider, requestedContentIdentifier).ToArray();
			var existingContentResultsOtherForSameCId = new List<ContentValidationResult>();
			if (existingContentResults.Any())
			{
				var existingContentResultsForSameCid = new List<ContentValidationResult>();

				foreach (var possibleResult in existingContentResults)
				{
					if (possibleResult.ContentIsValid)
					{
						existingContentResultsForSameCid.Add(possibleResult);
					}
					else
					{
						existingContentResultsOtherForSameCId.Add(possibleResult);
					}
				}
				// try to detect the precise content also location wise; prio = Content that is valid
				if (existingContentResultsForSameCid.Any())
					result = existingContentResultsForSameCid.First().Handle;
			}
			if (existingContentResultsOtherForSameCId.Any())
			{
				var brokenHandle = RepairBrokenContent(targetProvider, existingContentResultsOtherForSameCId, sourceReadAccessor);
				if (result == null && brokenHandle != null) result = brokenHandle;
			}
			return result;
		}

		/// <summary>
		/// Creates the main content of the new medium on the target provider as a copy of the
		/// source content, registered under the source's validated content identifier.
		/// </summary>
		private static MediaContentHandle CreateMainTargetHandle(IContentReadAccess sourceMainAccess, ContentIdentifier sourceContentIdentifier,
			IContentProvider targetProvider, bool mayUseInternalContent)
		{
			return targetProvider.WithAccessToNewContentDo(sourceContentIdentifier, mayUseInternalContent, sourceMainAccess.CopyTo).Handle;
		}

		/// <summary>
		/// Gives the content of an attachment on the target provider: valid (or repaired) content
		/// with the same content identifier is reused, otherwise the content is copied there.
		/// </summary>
		private static MediaContentHandle MigrateAttachment(IContentProvider targetProvider, IContentReadAccess attachmentAccessor, MediaContentAttachment attachment)
		{
			// The attachment is cloned by the caller, so it is required here.
			Contract.RequiresNotNull(attachment, nameof(attachment));

			var contentIdentifier = attachmentAccessor.ValidatedContentIdentifier();
			// Content copied for an attachment never uses internal content.
			return DetectAndValidateExistingContentOn(targetProvider, contentIdentifier, attachmentAccessor)
				?? targetProvider.WithAccessToNewContentDo(contentIdentifier, false, attachmentAccessor.CopyTo).Handle;
		}

		private static IEnumerable<ContentValidationResult> ValidateContentRegisteredOn(IContentProvider targetProvider, ContentIdentifier requestedContentIdentifier)
		{
			// Lazy: each content found under the identifier is validated only when enumerated.
			return targetProvider
				.FindAllMyContents(requestedContentIdentifier)
				.Select(readAccessor => readAccessor.ValidateContent());
		}

		/// <summary>
		/// A null handle passes through, so the caller imports the child. Valid content keeps its
		/// handle. Broken content is repaired, and a failed repair returns null, which also leads
		/// to an import.
		/// </summary>
		private MediaContentHandle VerifyExistingSubHandle(IContentProvider targetProvider, MediaContentHandle desiredSubHandle, IContentReadAccess sourceReadAccessor)
		{
			if (desiredSubHandle == null) return null;
			var existingContentResult = targetProvider.ValidateContent(desiredSubHandle);
			return existingContentResult.ContentIsValid ? desiredSubHandle : RepairBrokenContent(targetProvider, existingContentResult, sourceReadAccessor);
		}

		[SuppressMessage("Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "TODO")]
		public static MediaContentHandle RepairBrokenContent(IContentProvider targetProvider, ContentValidationResult existingContentValidationResult, IContentReadAccess sourceReadAccessor)
		{
			var result = existingContentValidationResult.Handle;

			try
			{
				if (!targetProvider.SupportsLocationTypeOn(result))
				{
					//projectlibrary/F
					if (!(targetProvider is ProjectLibrary) || result.LocationType != MediaContentLocationType.ProjectLibrary)
						Log.Info($"** Repair Handle failed ** - Provider does not support location type: {result.LocationType}".NlsNeutral());
					return null;
				}

				var targetAccess = targetProvider.GetContentAccess(result);

				if (existingContentValidationResult.ContentBaseFolderIsMissing)
				{
					Directory.CreateDirectory(existingContentValidationResult.Provider.ContentBaseLocation);
				}
				else if (existingContentValidationResult.DifferentContentIdentifier != null)
				{
					targetAccess.WriteContentProvider().DestroyContent(result);
				}

				sourceReadAccessor.CopyTo(targetAccess);

				result = targetAccess.AsReadAccessor().Handle;
				return result;
			}
			catch (Exception ex)
			{
				Log.Error(ex);
				ExceptionLogger.Current.LogException(ex, false, false);
				return null;
			}
		}

		/// <summary>
		/// Attempts every repair, even after one succeeds, and returns the first handle that was
		/// repaired, or null.
		/// </summary>
		public static MediaContentHandle RepairBrokenContent(IContentProvider targetProvider,
			IEnumerable<ContentValidationResult> brokenValidationResults, IContentReadAccess sourceReadAccessor)
		{
			var brokenHandles = new List<MediaContentHandle>();
			foreach (var subResult in brokenValidationResults)
			{
				var brokenHandle = RepairBrokenContent(targetProvider, subResult, sourceReadAccessor);
				if (brokenHandle != null)
				{
					brokenHandles.Add(brokenHandle);
				}
			}

			return brokenHandles.FirstOrDefault();
		}

		/// <summary>
		/// The identifiers are discarded. The calls are made for what ValidatedContentIdentifier
		/// does on each of the main, attachment and child accessors, before any target content is
		/// written.
		/// </summary>
		private void ValidateSourceHandleContentIdentifiers()
		{
			var mainCId = SourceMediaAccessor.GetMainAccess().ValidatedContentIdentifier();

			SourceMediaAccessor.WithAccessToAllAttachmentsDo((accessor, attachment) =>
			{
				var accessCId = accessor.ValidatedContentIdentifier();
			});

			SourceMediaAccessor.WithAccessToAllChildrenDo((accessor) =>
			{
				var accessCId = accessor.ValidatedContentIdentifier();
			});
		}

		/// <summary>
		/// Create a medium that matches parameters. The Medium recording will match given type and extension,
		/// The Medium Source will contain the given raw media data.
		/// Will automatically setup a target provider for that data.
		/// </summary>
		/// <param name="projectSession"></param>
		/// <param name="workUnit"></param>
		/// <param name="mediaContentType"></param>
		/// <param name="desiredMediaFileExtension"></param>
		/// <param name="useLocalLibrary"></param>
		/// <param name="mainComponent"></param>
		/// <param name="preferredMediaName">The displayed name for the Medium, be careful may change automatically on extension change</param>
		/// <param name="addChildComponents"></param>
		public static MediaAccessor MigrateFor(ProjectSession projectSession, WorkUnit workUnit, MediaContentType mediaContentType, string desiredMediaFileExtension,
			bool useLocalLibrary, MediaImportComponent mainComponent, [CanBeNull] string preferredMediaName = null,
			[CanBeNull] Action<IMediumMigration> addChildComponents = null)
		{
			// workUnit must be non-null, but is only passed on to Execute.
			Contract.RequiresNotNull(workUnit, nameof(workUnit));
			workUnit.ParameterNotUsed();

			// Disposing the temporary library after Execute is fine because the migration has
			// copied the content into its target by then.
			using (var tmpContent = new TemporaryContentLibrary())
			{
				var tmpAccessor = tmpContent.PrepareMedium(mainComponent, addChildComponents);
				// PrepareMedium returning null makes the whole call return null.
				if (tmpAccessor == null) return null;
				tmpAccessor.UpdateMedium(preferredMediaName, desiredMediaFileExtension, mediaContentType, null);

				// Attributes are taken from the updated temporary medium, since
				// takeAttributesFromSouce defaults to true.
				var migrateMediumAction = new MigrateMediumAction(projectSession, tmpAccessor, useLocalLibrary);
				return migrateMediumAction.Execute(workUnit);
			}
		}

		public static MediaAccessor MigrateFor(ProjectSession projectSession, WorkUnit workUnit, MediaContentType mediaContentType, string desiredMediaFileExtension,
			bool useLocalLibrary, MediaImportComponent mainComponent)
		{
			return MigrateFor(projectSession, workUnit, mediaContentType, desiredMediaFileExtension, useLocalLibrary, mainComponent, null, null);
		}

		public static MediaAccessor MigrateAText30MediumFor(ProjectSession projectSession, WorkUnit workUnit, bool usedForDocument,
			MediaImportComponent mainComponent, [CanBeNull] string preferredMediaName = null, [CanBeNull] Action<IMediumMigration> addChildComponents = null)
		{
			// usedForDocument is passed as the useLocalLibrary flag.
			return MigrateFor(projectSession, workUnit, MediaContentType.aTextReloaded, "atext3".NlsNeutral(), usedForDocument,
				mainComponent, preferredMediaName, addChildComponents);
		}

		/// <summary>
		/// Migrates an AHTML text medium: the child components (images and other resources of the
		/// document) are imported first, so their <see cref="MediaImportComponent.ReadAccessor"/> is
		/// set when <paramref name="patchMainComponent"/> runs; the main component (the document) is
		/// written after that, so it is saved with the patched references.
		/// </summary>
		/// <param name="projectSession"></param>
		/// <param name="workUnit"></param>
		/// <param name="usedForDocument">Passed as the useLocalLibrary flag.</param>
		/// <param name="mainComponent">Writes the document.</param>
		/// <param name="preferredMediaName">The displayed name for the Medium</param>
		/// <param name="childComponents">The resources of the document; null for none.</param>
		/// <param name="patchMainComponent">Called once the children are imported; null for none.</param>
		public static MediaAccessor MigrateTextMediumFor(ProjectSession projectSession, WorkUnit workUnit, bool usedForDocument,
			MediaImportComponent mainComponent, [CanBeNull] string preferredMediaName = null,
			[CanBeNull] MediaImportComponent[] childComponents = null, [CanBeNull] Action patchMainComponent = null)
		{
			Action<IMediumMigration> addChildComponents = null;
			// The callback is only built when there is something to add or patch. Null
			// childComponents act as none, and the patch runs after every child has been added.
			if (childComponents != null || patchMainComponent != null)
			{
				addChildComponents = migration =>
				{
					foreach (MediaImportComponent childComponent in childComponents ?? new MediaImportComponent[0])
						migration.AddChildComponent(childComponent);
					patchMainComponent?.Invoke();
				};
			}

			return MigrateFor(projectSession, workUnit, MediaContentType.AHtml1, "ahtml".NlsNeutral(), usedForDocument,
				mainComponent, preferredMediaName, addChildComponents);
		}

		public static Medium GetGeoMedium(ProjectSession projectSession, string name = null)
		{
			// Each call creates a new Guid. The owner is the library's root user, or the current
			// user when no library or root user exists. The creation date is the business default
			// date.
			var id = Guid.NewGuid();
			name = name ?? "GoogleEarth".NlsNeutral();
			var user = projectSession.CurrentLibrary?.RootUser ?? projectSession.CurrentUser;
			var medium = Medium.Recreate(id, name, null, MediaContentType.GoogleEarth, user);
			medium.RecordCreation(user, BusinessDefaults.DefaultDateTime);
			return medium;
		}

		private static readonly Logger Log = LogManager.GetCurrentClassLogger();
	}
}
