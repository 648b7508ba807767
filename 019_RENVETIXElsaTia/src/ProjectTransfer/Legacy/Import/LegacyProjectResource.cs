/*
 * Describes resources that a legacy project import must resolve, such as special paths, managed
 * libraries and the project password, along with their validation state. Special path resources
 * run a candidate path through ValidateAction and record the resulting state. The password
 * resource checks the entered password against the stored legacy hash before deriving a new hash.
 * LastValidationState is what validation results read to decide whether a resource is still
 * unresolved.
 */
using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import
{
	public abstract class LegacyProjectResource
	{
		public enum ValidationState
		{
			/// <summary>
			/// Member order matters: CompareResults ranks states by their numbers, from Unknown at
			/// 0 up to Ok at 4, and the aliases below share those numbers.
			/// </summary>
			Unknown,
			Absent,
			Invalid,
			IncompleteContent,
			Ok,
			// The names the import dialog uses for the same states.
			IsValid = Ok,
			IsMissing = Absent,
			IsInvalid = Invalid,
			IsMismatch = IncompleteContent
		}
		/// <summary>
		/// Negative when the first state ranks lower, for example Absent (1) against Ok (4).
		/// </summary>
		internal static int CompareResults(ValidationState firstState, ValidationState secondState)
		{
			return ((int)firstState).CompareTo(((int)secondState));
		}
		internal bool IsAutomaticallyResolvable = false;
		/// <summary>
		/// Reports Unknown for any input until a real validator is assigned.
		/// </summary>
		internal Func<string, ValidationState> ValidateAction =
			str => ValidationState.Unknown;

		public abstract bool IsAvailable { get; }

		private bool _IsFixable = true;
		public bool IsFixable
		{
			get
			{
				return _IsFixable;
			}
			protected set
			{
				_IsFixable = value;
			}
		}
		public ValidationState LastValidationState = ValidationState.Unknown;

		public abstract bool Set(string newStringValue);
	}

	public class LegacyProjectSpecialPathResource : LegacyProjectResource
	{
		[Flags]
		public enum Id
		{
			Unknown = 0,
			// pathids parsed from HxProject
			Managed = 1 << 5,
			Textbank = 1 << 0,
			Project = 1 << 1,

			// synthetic pathids 
			LocalManaged = Managed | 1 << 1 | 1 << 2,
			/// <summary>
			/// Synthetic values: LocalManaged is 38 and SharedManaged 39, both containing the
			/// Project bit, and ProjectManaged is 40. Test them by equality, since flag tests would
			/// also match Textbank or Project.
			/// </summary>
			SharedManaged = Managed | 1 << 2 | 1 << 1 | 1 << 0,

			ProjectManaged = Managed | 1 << 3,

			// The names the import dialog uses for the managed libraries.
			PrivateLibrary = LocalManaged,
			TeamLibrary = SharedManaged,
		}

		public string SpecialPathDefault;
		public Id SpecialPathId { get; }
		public string SpecialPathIdString { get; }
		public string SpecialPath { get; internal set; }
		public virtual bool IsManaged => false;

		public virtual bool IsProjectManaged => false;
		public override bool IsAvailable => !string.IsNullOrEmpty(SpecialPath);

		/// <summary>
		/// Chains to the Id constructor first, so SpecialPathIdString is set only on this path and
		/// stays null when built from an Id.
		/// </summary>
		public LegacyProjectSpecialPathResource(string specialPathIdString, string specialPath = null)
			: this(GetId(specialPathIdString), specialPath)
		{
			SpecialPathIdString = specialPathIdString;
		}

		public LegacyProjectSpecialPathResource(Id specialPathId, string specialPath = null)
		{
			SpecialPathId = specialPathId;
			SpecialPath = specialPath;
		}

		/// <summary>
		/// Records what ValidateAction says about the candidate but does not store it as
		/// SpecialPath; the two-argument overload sets both. Returns false only when the resource
		/// is not fixable.
		/// </summary>
		public override bool Set(string specialPath)
		{
			if (!IsFixable)
				return false;
			LastValidationState = ValidateAction(specialPath);
			return true;
		}

		public void Set(string specialPath, LegacyProjectResource.ValidationState state)
		{
			SpecialPath = specialPath;
			LastValidationState = state;
		}

		/// <summary>
		/// Matches the id names read from the project case-insensitively; anything else, including
		/// null or empty, gives Unknown.
		/// </summary>
		public static Id GetId(string specialPathIdString)
		{
			if (string.IsNullOrEmpty(specialPathIdString))
			{
				return Id.Unknown;
			}
			switch (specialPathIdString.ToLower())
			{
				case "tbpath": return Id.Textbank;
				case "hupath": return Id.Project;
				case "localmanaged": return Id.LocalManaged;
				case "sharedmanaged": return Id.SharedManaged;
				default:
					return Id.Unknown;
			}
		}
	}

	public class LegacyProjectSpecialPathManagedResource : LegacyProjectSpecialPathResource
	{
		internal Common.ManagedLibrary Library;

		public override bool IsManaged => true;
		public LegacyProjectSpecialPathManagedResource(string specialPathIdString, string specialPath = null)
			: base(specialPathIdString, specialPath)
		{
		}

		public LegacyProjectSpecialPathManagedResource(Id specialPathId, string specialPath = null)
			: base(specialPathId, specialPath)
		{
		}
	}

	public class LegacyProjectSpecialPathProjectManagedResource : LegacyProjectSpecialPathManagedResource
	{

		public Guid Guid;
		public string Name;

		public override bool IsProjectManaged => true;

		public LegacyProjectSpecialPathProjectManagedResource(Guid guid, string name = null, string specialPath = null)
			: base(Id.ProjectManaged, specialPath)
		{
			Guid = guid;
			Name = name;
		}
	}

	public class LegacyProjectPasswordResource : LegacyProjectResource
	{
		public readonly string RequestedPasswordHash;
		readonly Guid ProjectId;
		readonly int CodePage;
		public byte[] DesiredPasswordhash { get; private set; }
		public bool IsValid;

		public override bool IsAvailable => IsValid;
		public bool NewPasswordIsSpecified => DesiredPasswordhash != null;

		public LegacyProjectPasswordResource(
			string requestedPasswordHash,
			Guid projectId,
			int codePage
		)
		{
			RequestedPasswordHash = requestedPasswordHash;
			// Without a stored hash there is nothing to check against, so the resource is not
			// fixable and Validate always returns false.
			IsFixable = !string.IsNullOrEmpty(RequestedPasswordHash);

			ProjectId = projectId;
			CodePage = codePage;
		}

		public bool Validate(string userPassword)
		{
			if (!IsFixable)
				return false;

			Contract.RequiresNotNull(userPassword, nameof(userPassword));
			
			IsValid = Security.LegacyPasswordHelper.IsValidA7Password(ProjectId, userPassword, RequestedPasswordHash, CodePage);
			LastValidationState = IsValid ? ValidationState.Ok : ValidationState.Invalid;
			return IsValid;
		}

		/// <summary>
		/// Only after a successful Validate does it derive the new-format hash from the same
		/// password.
		/// </summary>
		public bool Accept(string userPassword)
		{
			if (!IsValid) return false;

			Contract.RequiresNotNull(userPassword, nameof(userPassword));
			DesiredPasswordhash = Security.PasswordHelper.GetProjectPasswordHash(ProjectId, userPassword);
			return true;
		}

		/// <summary>
		/// Skips validation once the password is already valid, then accepts it; returns false if
		/// validation fails.
		/// </summary>
		public override bool Set(string userPassword)
		{
			if (!IsValid)
			{
				if (!Validate(userPassword))
					return false;
			}
			return Accept(userPassword);
		}
	}
}
