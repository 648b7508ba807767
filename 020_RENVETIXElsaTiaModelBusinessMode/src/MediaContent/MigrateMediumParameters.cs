/*
 * Holds the settings for migrating a medium. These cover local library use, the linking rule for
 * linked documents and an optional user mapping. They also include identity attributes taken from
 * the source medium on request: id, owner, creator, creation time and file extension.
 * ValidateLinkedFolder has to run before DetectLinkedContentHandle, because it creates the linked
 * documents folder and sets the LinkedDocumentsDir that the lookup reads. RecreateMedium then
 * builds the target medium from the collected attributes and passes owner and creator through the
 * user map.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using System;
using System.Security.Cryptography;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.IO;
using NLog;
using System.Runtime.CompilerServices;
using static RENVETIX.ElsaTia.Model.BusinessModel.MediaContent.MigrateMediumAction;

namespace RENVETIX.ElsaTia.Model.BusinessModel.MediaContent
{
	// One project also builds 051's global namespace PartialMD5, which would hide the Common class.
	using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;
	public class MigrateMediumParameters
	{
		public bool UseLocalLibrary { get; private set; }

		public MigrateMediumParameters(MediaAccessor sourceMediaAccessor, bool takeAttributesFromSouce, LinkedMediaSupportRule linkingRule = null, Func<User, User>? userMapFunction = null)
		{
			// Attributes are collected first; a non-null linking rule then also switches on local
			// library use.
			InitializeFor(sourceMediaAccessor, takeAttributesFromSouce);
			if (linkingRule != null)
			{
				SetLinkingRule(linkingRule);
			}
			if (userMapFunction != null)
			{
				SetUserMapFunction(userMapFunction);
			}
		}

		public MigrateMediumParameters(MediaAccessor sourceMediaAccessor, bool takeAttributesFromSouce, bool useLocalLibrary, Func<User, User>? userMapFunction = null) :
			this(sourceMediaAccessor, takeAttributesFromSouce, linkingRule: null, userMapFunction: userMapFunction)
		{
			// The chained constructor passes no linking rule, so local library use comes only from
			// this argument and LinkingRule keeps its not-linked default.
			SetUseLocalLibrary(useLocalLibrary);
		}

		public Func<User, User>? UserMapFunction;
		public bool ReUseExistingMedium => UseLocalLibrary;
		public DirectoryInfo? LinkedDocumentsDir { get; private set; }
		public Guid? DesiredGuid { get; private set; }
		public User? OriginalOwner { get; private set; }
		public User? OriginalCreator { get; private set; }
		/// <summary>
		/// True while a source id is still desired or a source creator was recorded, so calling
		/// DontUseSourceGuid alone still leaves it true when a creator exists.
		/// </summary>
		public bool MediumHasToBeRecreated => DesiredGuid.HasValue || OriginalCreator != null;
		public bool CheckSubcontentIssue { get; set; }
		public DateTime OriginalCreation { get; private set; } = BusinessDefaults.DefaultDateTime;
		public string? DesiredFileExtension { get; set; }
		[NotNull]public LinkedMediaSupportRule LinkingRule { get; private set; } = LinkedMediaSupportRule.DefaultForNotLinked();

		public void InitializeFor(MediaAccessor sourceMediaAccessor, bool takeAttributesFromSouce)
		{
			if (!takeAttributesFromSouce)
			{
				return;
			}

			CollectReCreateAttributesFrom(sourceMediaAccessor.Medium);
		}

		public void CollectReCreateAttributesFrom(Medium sourceMedium)
		{
			DesiredGuid = sourceMedium.Id;
			OriginalOwner = sourceMedium.Owner;
			var originalCreationChange = sourceMedium.ChangeLog?.CreationEntry;
			// Creator and creation time are taken only when the change log has a creation entry;
			// otherwise OriginalCreator stays null and OriginalCreation keeps the business
			// default.
			if (originalCreationChange != null)
			{
				OriginalCreator = originalCreationChange.Author;
				OriginalCreation = originalCreationChange.Timestamp;
			}
			DesiredFileExtension = sourceMedium.FileExtension;
		}

		public void SetLinkingRule(LinkedMediaSupportRule linkingRule)
		{
			LinkingRule = linkingRule;
			UseLocalLibrary = linkingRule != null;
		}

		public void SetUserMapFunction(Func<User, User>? userMapFunction)
		{
			UserMapFunction = userMapFunction;
		}

		public void SetUseLocalLibrary(bool useLocalLibrary)
		{
			UseLocalLibrary = useLocalLibrary;
		}

		public void DontUseSourceGuid()
		{
			DesiredGuid = null;
		}

		public ValidationError[] ValidateLinkedFolder()
		{
			if (!LinkingRule.MigrateToLinkedDocumentsFolder)
			{
				return [];
			}

			// An enabled linked migration without a folder path yields a single error and leaves
			// LinkedDocumentsDir unset.
			if (string.IsNullOrEmpty(LinkingRule.LinkedDocumentsFolder))
			{
				return [new UnspecifiedLinkedDocumentsFolder(LinkingRule)];
			}

			// Creating the folder inside the try turns a folder that cannot be made into a
			// validation error instead of an exception; Refresh updates the directory's cached
			// state before it is stored.
			try
			{
				var ld = new DirectoryInfo(LinkingRule.LinkedDocumentsFolder);
				ld.Create();
				ld.Refresh();
				LinkedDocumentsDir = ld;
			}
			catch (Exception ex)
			{
				return [new FailedToCreateLinkedDocumentsFolder(LinkingRule, ex)];
			}

			return [];
		}

		public MediaContentHandle? DetectLinkedContentHandle(ContentIdentifier sourceContentIdentifier)
		{
			if (!LinkingRule.MigrateToLinkedDocumentsFolder)
			{
				return null;
			}

			if (!LinkedDocumentsDir.Exists)
			{
				return null;
			}

			// Files are compared by size first, and only files of equal size are hashed with the
			// partial MD5 and compared to the source hash; the first match found is returned.
			foreach (var possibleContentFile in LinkedDocumentsDir.GetFiles())
			{
				if (possibleContentFile.Length == sourceContentIdentifier.Size)
				{
					var possibleContentHash = PartialMD5.ComputeHash(possibleContentFile);
					if (sourceContentIdentifier.Hash.SequenceEqual(possibleContentHash))
					{
						return new MediaContentHandle(possibleContentFile, possibleContentFile.Length, possibleContentHash);
					}
				}
			}
			return null;
		}

		public Medium RecreateMedium(Medium sourceMedium, MediaContentHandle desiredMainTargetHandle)
		{
			// The owner goes through the user map, and the id is the desired source id, or null
			// after DontUseSourceGuid.
			var mediumCreation = Medium.Recreate(DesiredGuid, sourceMedium.Name, desiredMainTargetHandle, sourceMedium.MediaType, GetTargetUserFor(OriginalOwner));
			var targetCreator = GetTargetUserFor(OriginalCreator);
			// Creation is recorded only when a mapped creator exists, using the source creation
			// time.
			if (targetCreator != null)
			{
				mediumCreation.RecordCreation(targetCreator, OriginalCreation);
			}
			return mediumCreation;
		}

		private User GetTargetUserFor(User sourceUser)
		{
			// A null user or a missing map passes the user through unchanged.
			if (UserMapFunction == null || sourceUser == null)
			{
				return sourceUser;
			}
			return UserMapFunction(sourceUser);
		}

		public static MigrateMediumParameters ForLinkableDocumentContent(MediaAccessor sourceMediaAccessor, Func<User, User>? userMapFunction = null)
		{
			const bool takeAttributesFromSource = true;
			const bool useLocalLibrary = true;
			// Content that is not at an external location reuses the local library without a
			// linking rule. External content gets the default linked rule, and SetLinkingRule then
			// also turns on local library use.
			return sourceMediaAccessor.Medium.CurrentContentHandle.LocationType != MediaContentLocationType.ExternalLocation ?
				new MigrateMediumParameters(sourceMediaAccessor, takeAttributesFromSource, useLocalLibrary, userMapFunction) :
				new MigrateMediumParameters(sourceMediaAccessor, takeAttributesFromSource, LinkedMediaSupportRule.DefaultForLinked(), userMapFunction);
		}
	}
}
