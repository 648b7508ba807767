/*
 * Static helpers used during project import. They create the import project session, resolve or
 * create users by id or by name, map legacy textual mime types to media content types, find or add
 * colour definitions and memo types, and rebuild many kinds of entities from import properties.
 * Most entity builders choose a factory by the generic type argument and pass it to one private
 * Recreate, which stamps creation and modification records from the properties. Name-based user
 * lookup keeps a per-session cache of substitute users for names held by AI principals. Several
 * helpers run actions on the ambient transaction's work unit, so they must be called inside one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.ProjectTransfer;
using RENVETIX.ElsaTia.ProjectTransfer.ProjectImport;


namespace RENVETIX.ElsaTia.ProjectImport
{
	/// <summary>
	/// Helper methods for project import
	/// </summary>
	public static class ProjectImportHelper
	{
		/// <summary>
		/// Substitute users keyed by session, so each cache is dropped together with its session
		/// and separate imports never share entries. Each per-session dictionary is keyed by the
		/// naming rule's conformed name and compares keys case-insensitively under the current
		/// culture.
		/// </summary>
		private static readonly ConditionalWeakTable<ProjectSession, Dictionary<string, User>> _reservedAuthorsBySession = new ConditionalWeakTable<ProjectSession, Dictionary<string, User>>();

		/// <summary>
		/// Null or empty paths return false without checking the extension. Only the extension is
		/// matched, not the file content.
		/// </summary>
		public static bool IsA7CopyBundleFilePath(string desiredPath) =>
			!String.IsNullOrEmpty(desiredPath) && desiredPath.FilePathHasExtension(new[] { ".acb", ".atlcb" });

		public static bool IsA7ProjectFilePath(string desiredPath) =>
			!String.IsNullOrEmpty(desiredPath) && desiredPath.FilePathHasExtension(new[] { ".hpr", ".hpr5", ".hpr6", ".hpr7" });
		 

		/// <summary>
		/// DateTime.MinValue, used as the fallback when no usable timestamp exists.
		/// </summary>
		public static DateTime FallbackDateTime { get; } = DateTime.MinValue;

		/// <summary>
		/// Treats both MinValue and BusinessDefaults.DefaultDateTime as placeholders.
		/// DefaultDateTime is the value stamped when an entity or user is created without a valid
		/// creation time (see CreateUser and the private Recreate).
		/// </summary>
		public static bool IsFakeTimestamp(this DateTime timeStamp) { return timeStamp == FallbackDateTime || timeStamp == BusinessDefaults.DefaultDateTime; }


		/// <summary>
		/// The user resolution is deferred: the delegates are handed to the inner overload and run
		/// later with the session it creates, because GetUser needs that session's library.
		/// </summary>
		public static ProjectSession CreateAndAddProjectSession(
			WorkUnit wu,
			ApplicationSession appSession,
			Guid? guid,
			string projectName,
			string creatorName,
			DateTime created,
			DateTime modified,
			int highestUsedDocumentNumber,
			Guid? saveId = null,
			bool addCloudSyncProjectIgnoreSetting = false)
		{
			// The owner is always resolved from creatorName, even when it is null or empty, and
			// goes through the name path of GetUser.
			Func<ProjectSession, User> getOwnerFunction = session => GetUser(creatorName, null, session);
			// One delegate serves as both creator and modifier, and it yields null when no creator
			// name is given. The first call creates the user in the library, so the second finds
			// that same user by name instead of creating another.
			Func<ProjectSession, User> getCreatorAndModifierFunction = session => !string.IsNullOrEmpty(creatorName) ? GetUser(creatorName, null, session) : null;

			return CreateAndAddProjectSession(
				wu,
				appSession,
				guid,
				projectName,
				getOwnerFunction,
				created,
				getCreatorAndModifierFunction,
				modified,
				getCreatorAndModifierFunction,
				highestUsedDocumentNumber,
				saveId,
				addCloudSyncProjectIgnoreSetting);
		}


		/// <summary>
		/// With an id, the user is found or created by that id, and a built-in name reserved for
		/// the id wins over any stored name. Without an id, the user is matched by name. Three
		/// cases follow: an AI principal found under that name is replaced by a per-session
		/// substitute, an unknown name gets a new user, and any other match is returned unchanged.
		/// </summary>
		public static User GetUser(string name, Guid? id, ProjectSession projectSession)
		{
			User u = null;
			User roote = projectSession.CurrentLibrary.RootUser;
			ProjectLibrary library = projectSession.CurrentLibrary;

			if (id.HasValue)
			{
				string reservedName = BusinessDefaults.GetBuiltInUserNameForId(id.Value);
				u = projectSession.CurrentLibrary.GetUser(id.Value);
				if (u == null)
				{
					string nNew = BusinessDefaults.GetUsernameForId(id.Value);
					// The name falls back in order: the reserved built-in name, then the name
					// BusinessDefaults assigns to the id, then the supplied name. The id is kept
					// either way.
					u = CreateUser(reservedName ?? nNew ?? name, id.Value, roote, roote, projectSession);
				}
				else if (reservedName != null && !u.Name.Equals(reservedName, StringComparison.Ordinal))
				{
					// An existing user whose stored name differs from the reserved name, under an
					// ordinal comparison, is renamed in place.
					u.Name = reservedName;
				}
			}
			else // missing guid obliged to use the name to avoid mapping mismatch
			{
				// Without a guid, the name is the only key that can map an imported author to a
				// library user.
				u = projectSession.CurrentLibrary.GetUser(name);

				if (u != null && u.IsAiPrincipal())
				{
					var userNamingRule = new UserNamingRule(() => projectSession.CurrentLibrary.Users);

					userNamingRule.Name = name;
					// The conformed name is the cache key, so spellings that conform to the same
					// name share one substitute.
					var normalizedName = userNamingRule.ConformingName;

					// GetValue creates the dictionary the first time this session needs it.
					var byName = _reservedAuthorsBySession.GetValue(projectSession, _ => new Dictionary<string, User>(StringComparer.CurrentCultureIgnoreCase));

					if (!byName.TryGetValue(normalizedName, out u))
					{
						// The substitute gets a fresh guid and a name the naming rule makes unique
						// among the library's users. This keeps an imported author from being
						// bound to the AI principal.
						u = CreateUser(userNamingRule.EnsureNameToBeUnique(true, null), Guid.NewGuid(), roote, roote, projectSession);

						// The substitute is cached, so later authors with the same conformed name
						// reuse it instead of creating another user.
						byName[normalizedName] = u;
					}
				}
				else if (u == null)
				{
					// Well-known names receive the fixed id that BusinessDefaults gives them.
					// Every other name gets a random guid.
					u = BusinessDefaults.IsWellKnownUsername(name)
						? CreateUser(name, BusinessDefaults.GetUserIdForName(name), roote, roote, projectSession)
						: CreateUser(name, Guid.NewGuid(), roote, roote, projectSession);
				}
			}
			return u;
		}

		/// <summary>
		/// The stored name is the naming rule's conformed form of the argument, so it can differ
		/// from the name passed in.
		/// </summary>
		private static User CreateUser(string name, Guid id, User owner, User creator, ProjectSession projectSession)
		{
			var userNamingRule = new UserNamingRule(() => projectSession.CurrentLibrary.Users);

			User newUser = null;
			User roote = projectSession.CurrentLibrary.RootUser;
			var library = projectSession.CurrentLibrary;

			userNamingRule.Name = name;
			newUser = new User(userNamingRule.ConformingName, id, null, owner);

			// The creation is recorded by the library's root user with the default timestamp,
			// which IsFakeTimestamp later reports as a placeholder.
			newUser.RecordCreation(roote, BusinessDefaults.DefaultDateTime);
			library.AddUser(newUser);
			// The user is added to the library in all cases, but is linked to a project only when
			// the session already has one.
			if (projectSession.Project != null)
			{
				newUser.Project = projectSession.Project;
			}
			return newUser;
		}


		/// <summary>
		/// Expects "latitude:longitude", for example "52.5:13.4". Empty pieces are dropped, so
		/// "52.5:" yields one part, and any count other than two returns without changing anything.
		/// </summary>
		public static void AddGeoProperty(ProjectSession projectSession, Document document, string geoString)
		{
			Contract.RequiresNotNull(geoString, nameof(geoString));
			var parts = geoString.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length != 2)
				return;
			AddGeoProperty(projectSession, document, parts[0], parts[1]);
		}

		public static void AddGeoProperty(
			ProjectSession projectSession,
			Document document,
			string latitudeString,
			string longitudeString)
		{
			Contract.RequiresNotNull(latitudeString, nameof(latitudeString));
			Contract.RequiresNotNull(longitudeString, nameof(longitudeString));

			// The invariant culture makes '.' the decimal separator. Text that is not a number
			// throws from double.Parse.
			var lat = double.Parse(latitudeString, CultureInfo.InvariantCulture);
			var lon = double.Parse(longitudeString, CultureInfo.InvariantCulture);
			AddGeoProperty(projectSession, document, lat, lon);
		}

		private static void AddGeoProperty(
			ProjectSession projectSession,
			Document document,
			double latitude,
			double longitude)
		{
			// A document without a medium has nowhere to store coordinates, so nothing is written.
			var medium = document.Medium;
			if (medium == null)
				return;

			var uma = new UpdateMediaMetaDataAction(
				projectSession,
				medium,
				metaData =>
				{
					metaData.SetValue(MediaMetaData.Id.Latitude, latitude);
					metaData.SetValue(MediaMetaData.Id.Longitude, longitude);
				});
			// The metadata update runs in the ambient transaction's work unit, not in one passed
			// by the caller.
			uma.Execute(WorkUnit.FromAmbientTransaction());
		}

		/// <summary>
		/// Forwards unchanged to CreateProjectAction.CreateImportProjectSession. The document
		/// high-water mark defaults to zero.
		/// </summary>
		public static ProjectSession CreateAndAddProjectSession(
			WorkUnit wu,
			ApplicationSession appSession,
			Guid? guid,
			string projectName,
			Func<ProjectSession, User> getOwnerFunction,
			DateTime created,
			Func<ProjectSession, User> getCreatorFunction,
			DateTime? modified,
			Func<ProjectSession, User> getModifierFunction,
			int documentHighwaterMark = 0,
			Guid? saveId = null,
			bool addCloudSyncProjectIgnoreSetting = false)
		{
			return CreateProjectAction.CreateImportProjectSession(
				wu, appSession,
				guid,
				projectName,
				getOwnerFunction,
				created,
				getCreatorFunction,
				modified,
				getModifierFunction,
				documentHighwaterMark,
				saveId,
				addCloudSyncProjectIgnoreSetting);
		}

		internal static string GetFileName(string originalPath)
		{
			// Splits only on backslashes and drops empty pieces. For example, "C:\data\a.txt"
			// gives "a.txt", a trailing backslash in "C:\dir\" gives "dir", and "a/b.txt" comes
			// back whole. Null or empty input gives null.
			return !String.IsNullOrEmpty(originalPath) ? originalPath.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault() : null;
		}


		/// <summary>
		/// Mutates the properties in place. A guid is replaced with a new one only when the check
		/// is enabled, a guid is present, and some existing entity already carries that id.
		/// </summary>
		public static void ValidateGuidOn(ProjectImportEntityProperties entityProperties, IEnumerable<Entity> existingEnities, bool checkDoubleGuids)
		{
			if (!checkDoubleGuids || !entityProperties.Guid.HasValue)
				return;
			var guid = entityProperties.Guid.Value;
			if (existingEnities.Any(e => e.Id.Equals(guid)))
			{
				// we have a double guid already, use a new one
				entityProperties.Guid = Guid.NewGuid();
			}
		}

		public static void ValidateCreationAttributes(Project relatedProject, ProjectImportEntityProperties entityProperties)
		{
			if (!entityProperties.CreatedIfValid().HasValue)
				entityProperties.Created = relatedProject.HasModification ? relatedProject.ModificationTimestamp : relatedProject.CreationTimestamp;
			// With neither a creator key nor a given creator, the owner also becomes the creator.
			if (string.IsNullOrEmpty(entityProperties.CreatorKey) && entityProperties.CreatorAsGiven == null)
				entityProperties.Creator = entityProperties.Owner;
		}

		/// <summary>
		/// Rewrites legacy short codes into the mime-like form that MimeTypeMapping understands.
		/// Keys are lower case and are matched after ToLowerInvariant.
		/// </summary>
		private static readonly Dictionary<string, string> OldMimeMapping = new Dictionary<string, string>
																						{
																							{"bmp", "bmp"},
																							{"ge", "geo/google earth"},
																							{"mem", "text/rtf/memo/old-para"},
																							{"pdf", "text/pdf"},
																							{"rtf", "text/rtf"},
																							{"snd", "snd"},
																							{"txt", "text/plain/old-para"},
																							{"vid", "vid"},
																						};

		/// <summary>
		/// If any '/' component of the type equals one of these words, the type resolves to plain
		/// TextDocument before any other mapping is tried.
		/// </summary>
		private static readonly string[] IndirectTypeIdentifiers =
			{
				"memo",
				"indirect",
			};

		public static MediaContentType MediaContentTypeFromMime(string textualMimeType)
		{
			Contract.RequiresNotNull(textualMimeType, nameof(textualMimeType));
			// The potentially present second part of the mime type is not evaluated for A6 export.
			// Here are the original mime-types that need to be checked apart from the once documented in the A7 data format documentation. (words in <> are optional and can be present several times):
			//		"text/plain"
			//
			// 		"text/plain/<memo/>old-para"
			// 		"text/plain/<memo/>old-para,display"
			// 		"text/plain/<memo/>old-para,print"
			// 
			// 		"text/rtf"
			// 
			// 		"text/rtf/<memo/>old-para"
			// 		"text/rtf/<memo/>old-para,display"
			// 		"text/rtf/<memo/>old-para,print"
			//
			// 		"bmp"
			//
			// 		"snd"
			//
			// 		"vid"
			//
			//
			// 		"geo/geo-latlong"		(these are dead end nodes, meaning no document is connected to the geo property)
			// 		"geo/geo-long-lat"
			//
			// 		"geo/google earth"
			//
			///////////////////////////
			// old types, just to make sure we support those as well
			// 		"bmp"
			// 			>> no second part for recognition, always mapped to Document.TypeImage
			// 		"ge"			(old google earth file type)
			// 			>> maps to "geo"
			// 		"mem"
			// 			>> maps to "text/rtf/old-para"
			// 		"pdf"
			// 			>> no second part for recognition
			// 		"rtf"
			// 			>> maps to "text/rtf
			// 		"snd"
			// 			>> no second part for recognition, always mapped to Document.TypeSound
			// 		"txt"
			// 			>> maps to "text/plain/old-para"
			// 		"vid"
			// 			>> no second part for recognition, always mapped to Document.TypeVideo
			var typeParts = textualMimeType.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			// Only the part before the first comma is used, so "text/rtf/old-para,print" is read
			// as "text/rtf/old-para". An input that is empty or made only of commas gives
			// TextDocument.
			if (typeParts.Length == 0)
				return MediaContentType.TextDocument;

			// For example, "TXT" becomes "txt", then maps to "text/plain/old-para", whose first
			// two components "text/plain" give TextDocumentPlainText.
			var textualMimeTypeShort = typeParts.First().ToLowerInvariant();
			if (OldMimeMapping.ContainsKey(textualMimeTypeShort))
				textualMimeTypeShort = OldMimeMapping[textualMimeTypeShort];

			var mimeComponents = textualMimeTypeShort.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			if (mimeComponents.Length == 0)
				return MediaContentType.TextDocument;

			// first find out if the type indicates that this is indirect
			var isIndirect = IndirectTypeIdentifiers.Any(indirectIdentifier => mimeComponents.Contains(indirectIdentifier));
			if (isIndirect)
				return MediaContentType.TextDocument;
			// Two-level keys are tried before the first level alone. For example,
			// "geo/geo-latlong" has no two-level entry and falls back to "geo", giving
			// GoogleEarthKmlFile. An unknown type such as "image/png" ends as TextDocument.
			var firstLevel = mimeComponents[0];
			var combined = mimeComponents.Length >= 2 ? firstLevel + "/" + mimeComponents[1] : null;
			if (combined != null && MimeTypeMapping.ContainsKey(combined))
				return MimeTypeMapping[combined];

			return !MimeTypeMapping.ContainsKey(firstLevel) ? MediaContentType.TextDocument : MimeTypeMapping[firstLevel];
		}

		/// <summary>
		/// Keys are lower case because lookups use the lower-cased input.
		/// </summary>
		private static readonly Dictionary<string, MediaContentType> MimeTypeMapping = new Dictionary
			<string, MediaContentType>
		{
			{ "text/ahtml", MediaContentType.TextDocumentAhtml },
			{ "text/plain", MediaContentType.TextDocumentPlainText },
			{ "text/rtf", MediaContentType.FormattedTextDocumentRtf },
			{ "text/pdf", MediaContentType.FormattedTextDocumentPortableDocuemntFormat },
			{ "text", MediaContentType.TextDocument },
			{ "geo", MediaContentType.GoogleEarthKmlFile },
			{ "geo/google earth", MediaContentType.GoogleEarthKmlFile },
			{ "snd", MediaContentType.SoundFile },
			{ "vid", MediaContentType.VideoFile },
			{ "bmp", MediaContentType.Image },
		};

		/// <summary>
		/// An invalid colour gives null. An existing definition with the same foreground colour is
		/// reused, and the background colour is not compared. Only a newly made definition gets a
		/// creation record, with the given creator and time.
		/// </summary>
		internal static ColorDefinition AddColor(
			Project project,
			RgbColorValue colorValue,
			User creator,
			DateTime created)
		{
			Contract.RequiresNotNull(project, nameof(project));
			if (colorValue.IsInvalid())
				return null;
			ColorDefinition cd = project.ColorDefinitions.FirstOrDefault(cd1 => cd1.ForgroundColorValue == colorValue);
			if (cd == null)
			{
				cd = new ColorDefinition(colorValue, creator);
				project.AddColorDefinition(cd);
				cd.RecordCreation(creator, created);
			}
			return cd;
		}

		/// <summary>
		/// Lookup order is by imported guid, then by foreground colour, then a new definition built
		/// from the properties. A definition reused by colour keeps its own id, not the imported
		/// guid.
		/// </summary>
		internal static ColorDefinition AddColor(
			Project project,
			ProjectImportEntityProperties entityProperties,
			RgbColorValue color,
			RgbColorValue? backColor)
		{
			ColorDefinition cd = null;
			if (color.IsInvalid())
				return null;
			if (entityProperties.Guid.HasValue)
			{
				cd = project.ColorDefinitions.FirstOrDefault(cd1 => cd1.Id == entityProperties.Guid.Value);
			}
			if (cd == null)
			{
				cd = project.ColorDefinitions.FirstOrDefault(cd1 => cd1.ForgroundColorValue == color);
			}
			if (cd == null)
			{
				cd = RecreateColorDefinition(entityProperties, color, backColor);
				project.AddColorDefinition(cd);
			}
			return cd;
		}

		private static ColorDefinition RecreateColorDefinition(ProjectImportEntityProperties entityProperties, RgbColorValue color, RgbColorValue? backColor)
		{
			// Goes through the private Recreate, so the new definition receives the creation and
			// modification records from the properties.
			return (ColorDefinition)Recreate(entityProperties, () => ColorDefinition.Recreate(entityProperties.TextualId, color, backColor, entityProperties.Owner, entityProperties.Guid));
		}

		/// <summary>
		/// The guid takes precedence over the name. If a guid is given but matches nothing, no name
		/// lookup happens and a new memo type is recreated with that guid. Without both guid and
		/// name, the project's default memo type is returned.
		/// </summary>
		public static MemoType GetOrCreateMemoType(Project project, ProjectImportEntityProperties entityProperties)
		{
			Contract.RequiresNotNull(project, nameof(project));
			var name = entityProperties.TextualId;
			if (!entityProperties.Guid.HasValue && String.IsNullOrEmpty(name))
			{
				return project.DefaultMemoType;
			}
			MemoType memoType;
			if (entityProperties.Guid.HasValue)
			{
				var guid = entityProperties.Guid.GetValueOrDefault();
				memoType = project.GetMemoType(guid);
			}
			else if (!String.IsNullOrEmpty(name))
			{
				memoType = project.GetMemoType(name);
			}
			else
			{
				return project.DefaultMemoType;
			}
			if (memoType != null)
			{
				return memoType;
			}

			var newMemoType = Recreate<MemoType>(entityProperties);
			project.AddMemoType(newMemoType);
			return newMemoType;
		}

		/// <summary>
		/// Chooses a factory by the exact type argument. Any other type keeps the null-returning
		/// factory, which makes the private Recreate throw.
		/// </summary>
		public static T Recreate<T>(ProjectImportEntityProperties entityProperties) where T : Entity
		{
			Contract.RequiresNotNull(entityProperties, nameof(entityProperties));
			Func<Entity> createAction = () => null;
			if (typeof(T) == typeof(Tag))
			{
				createAction = () => Tag.Recreate(entityProperties.Guid, entityProperties.TextualId, TagType.Normal, entityProperties.Owner, null, null, null);
			}
			else if (typeof(T) == typeof(TagGroup))
			{
				createAction = () => TagGroup.Recreate(entityProperties.Guid, entityProperties.TextualId, entityProperties.Owner);
			}
			else if (typeof(T) == typeof(MemoGroup))
			{
				createAction = () => MemoGroup.Recreate(entityProperties.Guid, entityProperties.TextualId, entityProperties.Owner);
			}
			else if (typeof(T) == typeof(DocumentGroup))
			{
				createAction = () => DocumentGroup.Recreate(entityProperties.Guid, entityProperties.TextualId, entityProperties.Owner);
			}
			else if (typeof(T) == typeof(NetworkViewGroup))
			{
				createAction = () => NetworkViewGroup.Recreate(entityProperties.Guid, entityProperties.TextualId, entityProperties.Owner);
			}
			else if (typeof(T) == typeof(NetworkView))
			{
				createAction = () => NetworkView.Recreate(entityProperties.Guid, entityProperties.TextualId, entityProperties.Owner);
			}
			else if (typeof(T) == typeof(Document))
			{
				createAction = () => Document.RecreateWithoutLayer(entityProperties.Guid, entityProperties.TextualId, entityProperties.Owner);
			}
			else if (typeof(T) == typeof(MemoType))
			{
				createAction = () => MemoType.Recreate(entityProperties.Guid, entityProperties.TextualId, entityProperties.Owner);
			}
			else if (typeof(T) == typeof(Folder))
			{
				// Folders without an imported guid get a new one. The owner is passed for both of
				// the last two arguments.
				createAction = () => new Folder(
					InstantiationReason.DataTransfer,
					entityProperties.Guid ?? Guid.NewGuid(),
					entityProperties.TextualId,
					entityProperties.Owner,
					entityProperties.Owner);
			}
			return (T)Recreate(entityProperties, createAction);
		}

		/// <summary>
		/// A tag value is built through GetOrCreateVariableValueAction under the parent tag, with
		/// its value parsed using the parent's variable type. Every other effective type becomes a
		/// tag recreated under the parent. In both cases the factory runs inside the private
		/// Recreate, so the action executes on the ambient transaction's work unit.
		/// </summary>
		internal static Tag RecreateTag(
			ProjectSession projectSession,
			Tag parentTag,
			CommonTagProperties commonTagProperties)
		{
			var entityProperties = commonTagProperties.EntityProps;
			VariableType? variableType = RetrieveVariableType(commonTagProperties.VariableTypeString);
			Func<Entity> createAction;
			if (commonTagProperties.EffectiveType == EffectiveType.TagValue)
			{
				var createVariableValueAction = new GetOrCreateVariableValueAction(projectSession, entityProperties.Guid);
				createVariableValueAction.Owner = entityProperties.Owner;
				createVariableValueAction.Variable = parentTag;
				createVariableValueAction.Value = RetrieveTagVariableValueFromExternalRepresentation(parentTag, commonTagProperties.VariableValueString);
				createAction = () => createVariableValueAction.Execute(WorkUnit.FromAmbientTransaction());
			}
			else
			{
				createAction = () => Tag.Recreate(
				entityProperties.Guid,
				entityProperties.TextualId,
				TagType.Normal,
				entityProperties.Owner,
				parentTag,
				commonTagProperties.EffectiveType,
				variableType);
			}

			// The cast requires the factory to return a Tag. Order, ad-hoc and exclusivity
			// settings are applied only when the import supplies them.
			var tag = (Tag)Recreate(entityProperties, createAction);
			if (commonTagProperties.Order != null)
				tag.Order = commonTagProperties.Order.Value;
			if (commonTagProperties.AllowAdHocValues != null)
				tag.AllowAdHocValues = commonTagProperties.AllowAdHocValues.Value;
			if (commonTagProperties.MutuallyExclusive != null)
				tag.MutuallyExclusiveValues = commonTagProperties.MutuallyExclusive.Value;
			return tag;
		}


		/// <summary>
		/// Returns null when there is no parent, the parent is not a tag variable, or the string is
		/// empty.
		/// </summary>
		internal static VariableValueHolder RetrieveTagVariableValueFromExternalRepresentation(
			Tag parentTag,
			string variableValueString)
		{
			if (parentTag == null
				|| parentTag.EffectiveType != EffectiveType.TagVariable
				|| String.IsNullOrEmpty(variableValueString))
				return null;
			switch (parentTag.VariableType)
			{
				case VariableType.Text:
					// Text is stored verbatim.
					return new TextVariableValueHolder(variableValueString);
				case VariableType.Number:
					// Numbers and dates are parsed with the invariant culture, as the writer formats them.
					return new NumberVariableValueHolder(float.Parse(variableValueString, CultureInfo.InvariantCulture));
				case VariableType.Boolean:
					// A string that GetBoolAttributeValue cannot read gives null, which becomes
					// false.
					return new BooleanVariableValueHolder(variableValueString.GetBoolAttributeValue().GetValueOrDefault());
				case VariableType.Date:
					// Date, time and date-time are all parsed as DateTime, and malformed text
					// throws. An unhandled variable type falls through to null.
					return new DateVariableValueHolder(DateTime.Parse(variableValueString, CultureInfo.InvariantCulture));
				case VariableType.Time:
					return new TimeVariableValueHolder(DateTime.Parse(variableValueString, CultureInfo.InvariantCulture));
				case VariableType.DateTime:
					return new DateTimeVariableValueHolder(DateTime.Parse(variableValueString, CultureInfo.InvariantCulture));
			}
			return null;
		}

		internal static VariableType? RetrieveVariableType(string variableTypeString)
		{
			// Matching is exact and case-sensitive, so "number" gives null.
			switch (variableTypeString)
			{
				case "Number":
					return VariableType.Number;
				case "Boolean":
					return VariableType.Boolean;
				case "Date":
					return VariableType.Date;
				case "Time":
					return VariableType.Time;
				case "DateTime":
					return VariableType.DateTime;
				case "Text":
					return VariableType.Text;
			}
			return null;
		}

		public static T Recreate<T>(ProjectImportEntityProperties entityProperties, Medium medium) where T : Entity
		{
			Contract.RequiresNotNull(entityProperties, nameof(entityProperties));
			Func<Entity> createAction = () => null;
			// Only Comment is supported by this overload. It is attached to the given medium.
			if (typeof(T) == typeof(Comment))
			{
				createAction = () => Comment.Recreate(entityProperties.Guid, medium, entityProperties.Owner);
			}
			return (T)Recreate(entityProperties, createAction);
		}

		public static T Recreate<T>(ProjectImportEntityProperties entityProperties, int number) where T : Entity
		{
			Contract.RequiresNotNull(entityProperties, nameof(entityProperties));
			Func<Entity> createAction = () => null;
			if (typeof(T) == typeof(Quotation))
			{
				// A quotation needs the quotation-specific properties for its plain text and
				// abbreviation flag, and any other property type throws. The number is passed to
				// both Quotation and Layer.
				var quotationProperties = entityProperties as ProjectImportQuotationProperties;
				if (quotationProperties == null)
					throw new Exception("Unexpected property type for quotation creation");
				createAction = () => Quotation.Recreate(quotationProperties.Guid, number, quotationProperties.Owner, quotationProperties.TextualId, quotationProperties.PlainText, quotationProperties.IsAbbreviated);
			}
			else if (typeof(T) == typeof(Layer))
			{
				createAction = () => Layer.Recreate(entityProperties.Guid, entityProperties.TextualId, number, entityProperties.Owner);
			}
			return (T)Recreate(entityProperties, createAction);
		}

		public static T Recreate<T>(ProjectImportEntityProperties entityProperties, MemoType memoType) where T : Entity
		{
			Contract.RequiresNotNull(entityProperties, nameof(entityProperties));
			Func<Entity> createAction = () => null;
			if (typeof(T) == typeof(Memo))
			{
				// Memos are created with their default layer and the given memo type.
				createAction = () => Memo.RecreateWithDefaultLayer(entityProperties.Guid, entityProperties.TextualId, memoType, entityProperties.Owner);
			}
			return (T)Recreate(entityProperties, createAction);
		}

		public static T Recreate<T>(ProjectImportEntityProperties entityProperties,
			string legacyId,
			bool symmetric,
			RelationTypeDashStyle lineStyle,
			RelationCategory relationCategory)
			where T : Entity
		{
			Contract.RequiresNotNull(entityProperties, nameof(entityProperties));
			Func<Entity> createAction = () => null;
			if (typeof(T) == typeof(RelationType))
			{
				// The legacy id, symmetry, dash style and category come from the caller, not from
				// the properties.
				createAction = () => RelationType.Recreate(entityProperties.Guid, entityProperties.TextualId, legacyId, symmetric, lineStyle, relationCategory, entityProperties.Owner);
			}
			return (T)Recreate(entityProperties, createAction);
		}

		public static T Recreate<T>(Project project, ProjectImportEntityProperties entityProperties,
			RelationType relation,
			Entity source,
			Entity target) where T : Entity
		{
			Contract.RequiresNotNull(entityProperties, nameof(entityProperties));
			// A link without a valid creation time takes the later of its two endpoints' creation
			// times, so it is never dated before either entity it connects.
			if (!entityProperties.CreatedIfValid().HasValue)
			{
				var latestCreation = source.CreationTimestamp;
				if (latestCreation < target.CreationTimestamp)
					latestCreation = target.CreationTimestamp;
				entityProperties.Created = latestCreation;
			}
			// As in ValidateCreationAttributes, the owner becomes the creator when none is given.
			if (string.IsNullOrEmpty(entityProperties.CreatorKey) && entityProperties.CreatorAsGiven == null)
				entityProperties.Creator = entityProperties.Owner;
			Func<Entity> createAction = () => null;
			if (typeof(T) == typeof(Link))
			{
				createAction = () => Link.Recreate(project, entityProperties.Guid, relation, source, target, entityProperties.Owner, null);
			}
			return (T)Recreate(entityProperties, createAction);
		}


		/// <summary>
		/// This is the common end point of the generic builders. It throws when a factory yields
		/// null, for example because the type is unsupported.
		/// </summary>
		private static Entity Recreate(ProjectImportEntityProperties entityProperties, Func<Entity> entityCreateAction)
		{
			Contract.RequiresNotNull(entityProperties, nameof(entityProperties));
			Entity entity = entityCreateAction();
			if (entity == null)
				throw new Exception("failed to created entity");

			// Creation is recorded only if the factory did not already create a creation entry,
			// which avoids a second record.
			if (entity.ChangeLog?.CreationEntry == null)
			{
				if (!entityProperties.CreatedIfValid().HasValue)
				{
					// Without a valid creation time, the placeholder DefaultDateTime is recorded,
					// and IsFakeTimestamp can detect it later.
					entity.RecordCreation(entityProperties.Creator, BusinessDefaults.DefaultDateTime);
				}
				else
				{
					entity.RecordCreation(entityProperties.Creator, entityProperties.Created);
				}
			}

			// Modification is recorded only when a valid modified time exists, so an unmodified
			// entity keeps only its creation record.
			if (entityProperties.ModifiedIfValid().HasValue)
				entity.RecordModification(entityProperties.Modifier, entityProperties.Modified);
			return entity;
		}


		public static WordList Recreate(ProjectImportEntityProperties entityProperties, WordListType wordListType, string commentString)
		{
			Contract.RequiresNotNull(entityProperties, nameof(entityProperties));
			// Guid.Value throws when the properties carry no guid. Word lists bypass the private
			// Recreate, so no change-log records are stamped here.
			return WordList.Recreate(entityProperties.Guid.Value, wordListType, entityProperties.TextualId, commentString);
		}

		/// <summary>
		/// Forwards to Word.Recreate without any change-log stamping.
		/// </summary>
		public static Word RecreateWordListEntry(Guid guid, string text, bool isEnabled, bool isRegEx, string commentString)
		{
			return Word.Recreate(guid, text, isEnabled, isRegEx, commentString);
		}
	}
}
