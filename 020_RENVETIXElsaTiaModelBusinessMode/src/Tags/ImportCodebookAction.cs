/*
 * Imports a codebook into the current project, turning codable codes into tags and sets into tag
 * groups. InternalCheckRules loads the codebook through the reader. Once per action it rejects
 * duplicate ids or names, then matches existing project tags and groups by id or by
 * case-insensitive name into ExistingEntitiesByGuid and flags conflicts. InternalExecute needs
 * that map. It migrates every code first, recording each one's tag in MigratedCodes. After that it
 * builds or reuses the groups and fills them from that record. The static helpers CreateNewCode,
 * AddCodeGroups and AddComment create codes, groups and comments from a given session without this
 * action's state.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags.QdcCodebook;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Internals;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.I18N;

using Encoding = System.Text.Encoding;
using File = System.IO.File;
using Path = System.IO.Path;
using MemoryStream = System.IO.MemoryStream;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
	public class ImportCodebookAction : ProjectBusinessAction
	<
	/*TModelObject       */bool,
	/*TExecuteParameters */NoExecuteParameters
	>
	{
		CodebookReader CodebookReader;
		/// <summary>
		/// Null-propagating view of the reader's codebook; both InternalCheckRules and
		/// InternalExecute call GetCodebook on the reader before reading it.
		/// </summary>
		CodebookModel Codebook => CodebookReader?.Codebook;

		ImportCodebookParameters Parameters;

		/// <summary>
		/// Once set, later rule checks skip the duplicate scan and keep the ExistingEntitiesByGuid
		/// map built by the first full pass.
		/// </summary>
		bool CodebookIntegrityAlreadyChecked;
		/// <summary>
		/// Keyed by ExistingEntityEntry.Id, which is the project entity's id. A name-matched tag is
		/// therefore stored under its own id, while MigrateCode and MigrateCodebook look entries up
		/// by codebook id.
		/// </summary>
		Dictionary<Guid, ExistingEntityEntry> ExistingEntitiesByGuid;

		ImportCodebookHelper ImportCodebookHelper;
		public ImportCodebookAction( ProjectSession session, 
			ImportCodebookParameters parameters ) : base( session)
		{
			this.CodebookReader = new CodebookReader(parameters);
			this.Parameters = parameters;
			this.ImportCodebookHelper = new ImportCodebookHelper(session, null, null);
		}

		public CodebookModel GetCodebook()
		{
			return this.CodebookReader.GetCodebook();
		}

		protected override void
		InternalCheckRules()
		{
			base.InternalCheckRules();

			// Asks the reader to load the codebook before the null check below. A null codebook
			// becomes NoCodebookAvailableValidationError.
			this.GetCodebook();

			if( this.Codebook == null )
			{
				this.ValidationErrors.Add(
					new NoCodebookAvailableValidationError() );
				return;
			}
			
			if( !this.CodebookIntegrityAlreadyChecked)
			{
				this.ExistingEntitiesByGuid = new Dictionary<Guid, ExistingEntityEntry>();

				var codebookGuids = new HashSet<Guid>();
				var doubleGuids = new HashSet<Guid>();
				var codebookCodeNames = new HashSet<string>();
				var doubleCodeNames = new HashSet<string>();
				// Only codable codes take part. The callback always returns true, so the whole
				// codebook is walked and every duplicate is collected.
				this.Codebook.WithAllCodesDoWhile(
					code =>
					{
						if( !code.IsCodable)
						{
							return true;
						}

						if( codebookGuids.Contains( code.Id))
						{
							doubleGuids.Add( code.Id);
						}
						codebookGuids.Add( code.Id);

						// Names are compared in lower case, so "Foo" and "foo" count as
						// duplicates. A null conforming name stays null and is stored as a null
						// key.
						var codeName = this.GetConformigName( code)?.ToLower();
						if( codebookCodeNames.Contains( codeName ) )
						{
							doubleCodeNames.Add( codeName );
						}
						codebookCodeNames.Add( codeName );

						return true;
					});

				HashSet<string> doubleGroupNames = new HashSet<string>();
				HashSet<string> groupNames = new HashSet<string>();
				bool doubleCodeInGroup = false;
				// Set ids go into the same set as code ids, so a set sharing an id with a code is
				// a duplicate id. Set names are kept apart from code names.
				foreach( var set in this.Codebook.Sets)
				{
					if( codebookGuids.Contains(set.Id))
					{
						doubleGuids.Add(set.Id);
					}
					codebookGuids.Add(set.Id);
					var setName = this.GetConformigName( set )?.ToLower();
					if( groupNames.Contains(setName) )
					{
						doubleGroupNames.Add(setName);
					}
					groupNames.Add(setName);

					// Looks for a code listed twice within one set. Once any set repeats a code,
					// the flag stays true and later sets are not scanned.
					if( !doubleCodeInGroup )
					{
						var groupCodeGuids = new HashSet<Guid>();
						foreach( var code in set.Codes)
						{
							if( !doubleCodeInGroup)
							{
								doubleCodeInGroup = groupCodeGuids.Contains(code.Id);
								groupCodeGuids.Add(code.Id);
							}
						}
					}
				}
				// Any duplicate returns before matching starts and leaves the flag false, so the
				// next rule check runs the whole pass again.
				if( doubleCodeInGroup || doubleGuids.Any() || doubleCodeNames.Any() || doubleGroupNames.Any() )
				{
					this.ValidationErrors.Add(
						new CodebookCorruptValidationError() );
					return;
				}

				// An id match takes precedence over a name match. codebookGuids also holds set
				// ids, so a tag whose id equals a set id goes to RegisterExistingCodeEntry, which
				// finds no code and registers nothing.
				foreach( var tag in this.CurrentProject.Tags)
				{
					var tagId = tag.Id;
					if( codebookGuids.Contains( tagId ) )
					{
						RegisterExistingCodeEntry( tag );
					}
					else if( codebookCodeNames.Contains( 
								( tag.Name ?? string.Empty ).ToLower() ) )
					{
						RegisterExistingCodeNameEntry( tag );
					}
				}
				foreach( var tagGroup in this.CurrentProject.TagGroups )
				{
					var tagGroupId = tagGroup.Id;
					if( codebookGuids.Contains( tagGroupId ) )
					{
						RegisterExistingCodeGroupEntry( tagGroup );
					}
					else if( groupNames.Contains( (tagGroup.Name ?? string.Empty).ToLower() ) )
					{
						RegisterExistingCodeGroupNameEntry( tagGroup );
					}
				}

				// Each conflicting entry adds its own error. The flag below is set even when
				// conflicts were reported.
				foreach( var entry in this.ExistingEntitiesByGuid.Values )
				{
					if( entry.IsConflict )
					{
						this.ValidationErrors.Add( new ExistingConflictingEntityValidationError( entry ) );
					}
				}

				this.CodebookIntegrityAlreadyChecked = true;
			}

		}

		/// <summary>
		/// Caches the computed name on the entity. Later calls and the ConformingName comparisons
		/// in the equality check and the name registration therefore see the same value. An empty
		/// hierarchical name takes its name from "unnamed code" for sets as well as codes.
		/// </summary>
		string GetConformigName( IMigratableEntity entity)
		{
			if( entity.ConformingName != null )
			{
				return entity.ConformingName;
			}

			var nameRule = new EntityNamingRule();
			if( string.IsNullOrEmpty( entity.HierarchicalName))
			{
				nameRule.SetNameSource( "unnamed code".NlsNeutral() );
			}
			else
			{
				nameRule.SetNameSource( entity.HierarchicalName);
			}

			entity.ConformingName = nameRule.ConformingName;
			return entity.ConformingName;
		}
		/// <summary>
		/// A later registration for the same entity id replaces the earlier entry.
		/// </summary>
		ExistingEntityEntry AddExistingEntityEntry(ExistingEntityEntry entry)
		{
			this.ExistingEntitiesByGuid[entry.Id] = entry;
			entry.IsConflict = !CheckIfEntryIsEqual(entry);
			return entry;
		}

		/// <summary>
		/// Checks run in order: id, name, description, then colour. The Same flags are set as each
		/// check passes, so they show how far matching got. A name-matched tag with another id
		/// fails at the first step. For example, tag A named "foo" matched to code B "Foo" ends as
		/// a conflict.
		/// </summary>
		bool CheckIfEntryIsEqual(ExistingEntityEntry entry)
		{
			if( entry.Id != entry.CodebookEntity.Id )
			{
				return false;
			}

			entry.SameGuid = true;

			// Unlike registration, this name comparison is exact and case-sensitive.
			if( entry.Entity.Name != entry.CodebookEntity.ConformingName )
			{
				return false;
			}

			entry.SameName = true;

			var codebookDescription = entry.CodebookEntity.Description;
			// Descriptions are compared only when both sides are non-empty, and trailing
			// whitespace is ignored. An empty project description passes but leaves
			// SameDescription false.
			if( !string.IsNullOrEmpty(codebookDescription))
			{
				var entryDescription = XMLCodebookExportGenerator.GetDescription(this.Session, entry.Entity);
				if(! string.IsNullOrEmpty(entryDescription) )
				{
					if(entryDescription.TrimEnd() == codebookDescription.TrimEnd())
					{
						entry.SameDescription = true;
					}
					else
					{
						return false;
					}
				}
			}

			var codebookCode = entry.CodebookEntity as CodeModel;
			if(codebookCode == null)
			{
				// no other check for codegroups
				return true;
			}

			var entryColor = entry.Entity.ColorDefinition;
			// If neither side has a colour, the entries are equal. If only the codebook code has a
			// colour, the check fails. If only the tag has one, its colour is compared with
			// RgbColorValue.Invalid.
			if( !codebookCode.HasColorDefinition && entryColor == null)
			{
				return true;
			}

			var codebookColor = GetColorValue( codebookCode );
			return entryColor != null && entryColor.ForgroundColorValue == codebookColor;
		}

		ExistingEntityEntry RegisterExistingCodeEntry( Tag tag)
		{
			var tagId = tag.Id;
			CodeModel matchingCode = null;
			// The walk stops at the first code with this id by returning false.
			this.Codebook.WithAllCodesDoWhile(
				code =>
				{
					if( code.Id == tagId)
					{
						matchingCode = code;
						return false;
					}

					return true;
				});

			if( matchingCode == null )
			{
				return null;
			}

			return AddExistingEntityEntry(new ExistingEntityEntry(tag, matchingCode, true, false));
		}

		ExistingEntityEntry RegisterExistingCodeGroupEntry( TagGroup tagGroup )
		{
			var groupId = tagGroup.Id;
			SetModel matchingSet = null;
			foreach( var set in this.Codebook.Sets)
			{
				if( set.Id == groupId)
				{
					matchingSet = set;
					break;
				}
			}

			if( matchingSet == null )
			{
				return null;
			}

			return AddExistingEntityEntry(new ExistingEntityEntry(tagGroup, matchingSet, true, false));
		}

		ExistingEntityEntry RegisterExistingCodeNameEntry( Tag tag)
		{
			var tagId = tag.Id;
			CodeModel matchingCode = null;
			this.Codebook.WithAllCodesDoWhile(
				code =>
				{
					// ConformingName was filled in by GetConformigName during the duplicate scan,
					// which runs before this registration.
					if( code.IsCodable && code.ConformingName.Equals( tag.Name ?? string.Empty, StringComparison.InvariantCultureIgnoreCase) )
					{
						matchingCode = code;
						return false;
					}

					return true;
				});

			if( matchingCode == null )
			{
				return null;
			}

			return AddExistingEntityEntry(new ExistingEntityEntry(tag, matchingCode, false, true));
		}

		ExistingEntityEntry RegisterExistingCodeGroupNameEntry( TagGroup tagGroup )
		{
			var tagGroupId = tagGroup.Id;
			SetModel matchingSet = null;
			foreach( var set in this.Codebook.Sets)
			{
				if(set.ConformingName.Equals( tagGroup.Name ?? string.Empty, StringComparison.InvariantCultureIgnoreCase) )
				{
					matchingSet = set;
					break;
				}
			}

			if( matchingSet == null )
			{
				return null;
			}

			return AddExistingEntityEntry(new ExistingEntityEntry(tagGroup, matchingSet, false, true));
		}

		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;
		public IWorkClient WorkClient { get; set;}

		/// <summary>
		/// ExistingEntitiesByGuid is built only by InternalCheckRules, so the rule check must have
		/// run before execution.
		/// </summary>
		protected override bool InternalExecute( BusinessActionExecuteParameters executeParameters )
		{
			this.GetCodebook();
			this.MigrateCodebook();
			return true;
		}

		/// <summary>
		/// Filled by MigrateCode and read when set members are added, which is why codes are
		/// migrated before sets.
		/// </summary>
		Dictionary<CodeModel, Tag> MigratedCodes = new Dictionary<CodeModel, Tag>();
		
		void MigrateCodebook()
		{
			CodebookReader.Codebook.WithAllCodesDoWhile(
				code =>
				{
					if(code.IsCodable)
					{
						MigrateCode(code);
					}
					return true;
				});

			foreach( var set in CodebookReader.Codebook.Sets )
			{
				TagGroup group = null;
				bool skipAssist = false;

				// A non-conflicting existing group is reused, and no comment is added to it.
				if(ExistingEntitiesByGuid.TryGetValue(set.Id, out var existingEntry) &&
					! existingEntry.IsConflict )
				{
					group = existingEntry.Entity as TagGroup;
					skipAssist = true;
				}

				this.StatusMessage(string.Format( global::RENVETIX.ElsaTia.I18N.UiStrings.ImportCodebookAction__Importing_Group_〳QuotOpen〵〳0〵〳QuotClose〵, set.Name ));
				if( group == null )
				{
					// Next the library repository cache is tried by set id. A group found there is
					// added to the project.
					group = Session.CurrentLibrary.Repository?.GetCache(typeof(TagGroup), false)?.GetItem(set.Id, false) as TagGroup;
					if( group!= null )
					{
						this.CurrentProject.AddTagGroup( group );
					}
				}
				if( group == null )
				{
					// Otherwise a new group keeps the set's id. A set with no name gets a
					// conforming name derived from "unnamed code group".
					var groupName = string.Empty;
					if( string.IsNullOrEmpty(set.Name) )
					{
						var groupNameRule = new EntityNamingRule();
						groupNameRule.SetNameSource( "unnamed code group".NlsNeutral() );
						groupName = groupNameRule.ConformingName;
						group = TagGroup.Recreate( set.Id, groupName, CurrentUser);
					}
					else
					{
						group = TagGroup.Recreate( set.Id, set.Name, CurrentUser );
					}
					group.RecordCreation( CurrentUser);
					this.CurrentProject.AddTagGroup( group );
				}

				if( !skipAssist)
				{
					AddComment(group, set.Description );
				}

				// Codes missing from MigratedCodes are skipped, such as non-codable codes or codes
				// that produced no tag. The Contains check keeps a tag from being listed twice.
				foreach( var code in set.Codes )
				{
					if(MigratedCodes.TryGetValue(code, out var codeTag ))
					{
						if( !group.Contains( codeTag) )
						{
							group.ExplicitEntries.Add( codeTag );
						}
					}
				}
			}
		}

		/// <summary>
		/// Invalid stands for "no colour" and is also what CheckIfEntryIsEqual compares an
		/// uncoloured code against.
		/// </summary>
		internal static RgbColorValue GetColorValue( CodeModel code)
		{
			if (!code.HasColorDefinition)
			{
				return RgbColorValue.Invalid;
			}
			return RgbColorValue.FromRgb(code.Color );
		}
		void MigrateCode(CodeModel code)
		{
			var hierarchicalName = code.HierarchicalName;
			Tag codeTag = null;
			bool skipAssist = false;

			if(ExistingEntitiesByGuid.TryGetValue(code.Id, out var existingEntry) &&
				! existingEntry.IsConflict )
			{
				codeTag = existingEntry.Entity as Tag;
				// For codes, skipping the comment depends on SameDescription, so a reused tag
				// whose description was not confirmed equal still receives the codebook
				// description.
				skipAssist = existingEntry.SameDescription;
			}

			this.StatusMessage(string.Format( global::RENVETIX.ElsaTia.I18N.UiStrings.ImportCodebookAction__Importing_Code_〳QuotOpen〵〳0〵〳QuotClose〵, hierarchicalName ));
			if( codeTag == null )
			{
				codeTag = Session.CurrentLibrary.Repository?.GetCache(typeof(Tag), false)?.GetItem(code.Id, false) as Tag;
				if( codeTag != null )
				{
					this.CurrentProject.AddTag( codeTag );
				}
			}

			if(codeTag == null)
			{
				// A null result from ConsolidateCode leaves the code out of MigratedCodes, so no
				// group will list it.
				codeTag = ImportCodebookHelper.ConsolidateCode(code, skipAssist, false);
			}
			else if(!skipAssist)
			{
				AddComment(codeTag, code.Description);
			}

			if(codeTag == null)
			{
				return;
			}

			this.MigratedCodes[code] = codeTag;
		}

		/// <summary>
		/// Defaults fill in the name, user and validator, and the validator may adjust the name.
		/// The tag keeps the codebook id and is Generic. Its colour definition comes from
		/// GetOrCreateColorDefinition.
		/// </summary>
		public static Tag CreateNewCode( ProjectSession projectSession, 
			CodeModel code, 
			EntityNameValidator nameValidator, 
			WorkUnit wu, 
			string codeName = null, 
			bool skipAddComment = false, 
			User user = null)
		{
			codeName = codeName ?? code.HierarchicalName;
			user = user ?? projectSession.CurrentUser;
			var project = projectSession.CurrentLibrary.Project;
			nameValidator = nameValidator ?? new EntityNameValidator(project);

			codeName = nameValidator.ValidateCodeName(codeName);

			var codeTag = Tag.Recreate( code.Id, codeName, TagType.Generic, user);
			codeTag.RecordCreation( user );
			project.AddTag( codeTag );

			if(code.HasColorDefinition)
			{
				var colorRGB = GetColorValue( code);
				var ColorDefinition = CodeImportHelper.GetOrCreateColorDefinition( project, user, colorRGB);
				codeTag.ColorDefinition = ColorDefinition;
			}

			if( !skipAddComment )
			{
				AddComment(projectSession, wu, codeTag, code.Description );
			}

			return codeTag;
		}
		/// <summary>
		/// Creates a new group for every set without looking for existing ones. It adds only codes
		/// whose tags are already in the project by id, so codes must be created first.
		/// </summary>
		public static void AddCodeGroups(ProjectSession projectSession, 
										 CodebookModel codebook, 
										 EntityNameValidator nameValidator, 
										 WorkUnit currentWorkUnit)
		{
			if( codebook == null)
			{
				return;
			}

			var project = projectSession.Project;
			var user = projectSession.CurrentUser;
			nameValidator = nameValidator ?? new EntityNameValidator(project);

			foreach( var set in codebook.Sets )
			{
				TagGroup group = null;

				var name = nameValidator.ValidateCodeGroupName(set.Name);


				group = TagGroup.Recreate(set.Id, name, user);
				group.RecordCreation(user);
				project.AddTagGroup( group );
				AddComment(projectSession, null, group, set.Description );

				foreach( var code in set.Codes)
				{
					var codeTag = project.Tags.FirstOrDefault( tag => tag.Id == code.Id);
					if( codeTag != null)
					{
						group.ExplicitEntries.Add( codeTag);
					}
				}
			}
		}

		/// <summary>
		/// Without a WorkClient, status messages are dropped.
		/// </summary>
		void StatusMessage(string msg)
		{
			if( this.WorkClient == null)
			{
				return;
			}
			this.WorkClient.StatusText = msg.UiString();
		}


		void AddComment( Entity entity, string text)
		{
			AddComment( this.Session, null, entity, text);
		}

		/// <summary>
		/// Empty text adds nothing. Without a work unit, the ambient transaction is used.
		/// Exceptions from the comment action are caught, so a failing comment does not stop the
		/// import.
		/// </summary>
		internal static void AddComment( ProjectSession projectSession, WorkUnit wu, Entity entity, string text)
		{
			if( string.IsNullOrEmpty( text) )
			{
				return;
			}

			wu = wu ?? WorkUnit.FromAmbientTransaction();
			var action = new AddCommentAction( projectSession, entity, text.AsPlainTextContents() );

			try
			{
				action.Execute( wu);
			}
			catch( Exception )
			{

			}

		}

	}

	public class ExistingConflictingEntityValidationError : ValidationError
	{
		public ExistingEntityEntry ExistingEntry {get;}

		public ExistingConflictingEntityValidationError( ExistingEntityEntry existingEntry )
		{
			this.ExistingEntry = existingEntry;
		}

		public override UiString DefaultErrorText
		{
			get
			{
				string retval;
				// The wording depends on whether the existing entity is a group or a code.
				if( ExistingEntry.IsGroupEntry )
				{
					retval = string.Format("The existing code group \"{0}\" conflicts with the import.".NlsNeutral(), this.ExistingEntry.Entity.Name );
				}
				else
				{
					retval = string.Format("The existing code \"{0}\" conflicts with the import.".NlsNeutral(), this.ExistingEntry.Entity.Name );
				}
				return retval.UiString();
			}
		}
	}
	public class CodebookCorruptValidationError : ValidationError
	{
		public override UiString DefaultErrorText
		{
			get
			{
				return "Codebook is corrupt.".NlsNeutral().UiString();
			}
		}
	}
	public class NoCodebookAvailableValidationError : ValidationError
	{
		public override UiString DefaultErrorText
		{
			get
			{
				return "Codebook not accessible.".NlsNeutral().UiString();
			}
		}
	}
	public class ExistingEntityEntry
	{
		public Entity Entity {get;set;}
		public IMigratableEntity CodebookEntity {get;set;}
		public bool SameGuid {get;set;}
		public bool SameName {get;set;}
		public bool SameDescription {get;set;}
		/// <summary>
		/// Starts as a conflict until AddExistingEntityEntry evaluates the entry.
		/// </summary>
		public bool IsConflict = true;

		public Guid Id => Entity.Id;
		public bool IsGroupEntry => this.Entity.EntityType == EntityType.Group;

		public ExistingEntityEntry(Entity entity, IMigratableEntity codebookEntity, bool sameGuid, bool sameName)
		{
			this.Entity = entity;
			this.CodebookEntity = codebookEntity;
			this.SameGuid = sameGuid;
			this.SameName = sameName;
		}
	}

	public class ImportCodebookParameters
	{
		public bool Success {get;set;}
		public string FilePath { get; set; }
		public string FileName { get {
				if( !string.IsNullOrEmpty( FilePath ) )
				{
					return Path.GetFileName( this.FilePath );
				}

				return null;
			} }
		public string Content { get; set; }

		public bool CollectNoteRefs {get;set;}

		/// <summary>
		/// Success is true only for a non-empty path. The private constructor used by ForContent
		/// and ForProjectImport sets it true without one.
		/// </summary>
		public ImportCodebookParameters( string filePath)
		{
			this.FilePath = filePath;
			this.Success = !String.IsNullOrEmpty( filePath );
		}

		ImportCodebookParameters()
		{
			this.Success = true;
		}

		public static ImportCodebookParameters ForContent( string content )
		{
			return new ImportCodebookParameters() { Content = content };
		}

		public static ImportCodebookParameters ForProjectImport()
		{
			return new ImportCodebookParameters { CollectNoteRefs = true };
		}

	}

	public class NotASpreadsheetFile : ValidationError
	{
		string ImportFilePath;
		public NotASpreadsheetFile(string file)
		{
			this.ImportFilePath = file;
		}

		public override UiString DefaultErrorText
		{
			get
			{
				return string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.NotASpreadsheetFile__The_import_file_〳0〵_does_not_contain_a_valid, ImportFilePath).UiString();
			}
		}
	}

	/// <summary>
	/// Not a ValidationError; it only formats the import path and the reason into one text.
	/// </summary>
	public class ExecutionError 
	{
		UiString Reason;
		string ImportFilePath;

		public ExecutionError(string import, UiString reason)
		{
			this.ImportFilePath = import;
			this.Reason = reason;
		}

		public UiString DefaultErrorText
		{
			get
			{
				return string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.NotASpreadsheetFile_ExecutionError__Failed_to_import_〳0〵_〳Period〵〳Newline〵Reason〳Colon〵_〳1〵, ImportFilePath, this.Reason).UiString();
			}
		}
	}

}
