using System;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
	/// <summary>
	/// Fixed values of the business model: the ids and names of the built-in users that every
	/// project library holds (the root user and the two system principals 'ai' and 'ai-via-MCP'),
	/// the id and name of the tag that the data repair collects its findings in, and the
	/// placeholder timestamp of entities that are created by the program rather than by a user.
	/// The ids are stored in the projects, so they must never change.
	/// </summary>
	public static class BusinessDefaults
	{
		/// <summary>
		/// Id of the root user of every project library (created with the library, owner of the
		/// library's built-in entities). The code does not tell the value; it is a fixed Guid
		/// chosen once.
		/// </summary>
		public static readonly Guid RootUserId = Guid.Parse("6A1E8D2C-3B7F-4C59-9E40-2D8F5A1B7C01");

		/// <summary>
		/// Name of the root user; reserved, a licence user of that name is renamed when a project
		/// is created.
		/// </summary>
		public const string RootUserName = "Admin";

		/// <summary>
		/// Id of the system principal that AI features act as. A fixed Guid chosen once (the code
		/// does not tell the value).
		/// </summary>
		public static readonly Guid AiUserId = Guid.Parse("6A1E8D2C-3B7F-4C59-9E40-2D8F5A1B7C02");

		/// <summary>
		/// Name of the system principal that AI features act as.
		/// </summary>
		public const string AiUserName = "ai";

		/// <summary>
		/// Id of the system principal that AI clients act as through the MCP server. A fixed Guid
		/// chosen once (the code does not tell the value).
		/// </summary>
		public static readonly Guid AiViaMcpUserId = Guid.Parse("6A1E8D2C-3B7F-4C59-9E40-2D8F5A1B7C03");

		/// <summary>
		/// Name of the system principal that AI clients act as through the MCP server.
		/// </summary>
		public const string AiViaMcpUserName = "ai-via-MCP";

		/// <summary>
		/// Id of the tag that the data repair attaches recreated items to, so repeated repairs reuse
		/// one tag. A fixed Guid chosen once (the code does not tell the value).
		/// </summary>
		public static readonly Guid DataConsistencyTagId = Guid.Parse("6A1E8D2C-3B7F-4C59-9E40-2D8F5A1B7C10");

		/// <summary>
		/// Name of the tag that the data repair attaches recreated items to (stored in the project).
		/// </summary>
		public const string DataConsistencyTagName = "Data consistency";

		/// <summary>
		/// Placeholder timestamp of entities that the program creates on its own (built-in users,
		/// default memo types, relations, folders); such dates count as unknown and are not shown.
		/// The code does not tell the value; it is a fixed local date chosen once, distinct from
		/// <see cref="DateTime.MinValue"/>.
		/// </summary>
		public static readonly DateTime DefaultDateTime = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Local);

		/// <summary>
		/// The built-in users: id and reserved name.
		/// </summary>
		private static readonly (Guid Id, string Name)[] BuiltInUsers =
		{
			(RootUserId, RootUserName),
			(AiUserId, AiUserName),
			(AiViaMcpUserId, AiViaMcpUserName),
		};

		/// <summary>
		/// True for the id of a built-in user (root user or system principal).
		/// </summary>
		public static bool IsBuiltInUserId(Guid id)
		{
			return BuiltInUsers.Any(each => each.Id == id);
		}

		/// <summary>
		/// True for the id of a system principal ('ai' or 'ai-via-MCP').
		/// </summary>
		public static bool IsAiPrincipalId(Guid id)
		{
			return id == AiUserId || id == AiViaMcpUserId;
		}

		/// <summary>
		/// The reserved name of the built-in user with the given id, or null for any other id.
		/// </summary>
		public static string GetBuiltInUserNameForId(Guid id)
		{
			foreach (var each in BuiltInUsers)
			{
				if (each.Id == id)
					return each.Name;
			}
			return null;
		}

		/// <summary>
		/// The name known for the given user id, or null when the id is not a well-known one.
		/// </summary>
		public static string GetUsernameForId(Guid id)
		{
			return GetBuiltInUserNameForId(id);
		}

		/// <summary>
		/// True when the name, ignoring case and surrounding blanks, is the name of a built-in user
		/// and so may not be taken by another user.
		/// </summary>
		public static bool IsReservedUsername(string name)
		{
			return FindByName(name) != null;
		}

		/// <summary>
		/// True when the name is that of a well-known user, which has the same fixed id in every
		/// project (see <see cref="GetUserIdForName"/>).
		/// </summary>
		public static bool IsWellKnownUsername(string name)
		{
			return FindByName(name) != null;
		}

		/// <summary>
		/// The fixed id of the well-known user of the given name; <see cref="Guid.Empty"/> for any
		/// other name.
		/// </summary>
		public static Guid GetUserIdForName(string name)
		{
			return FindByName(name) ?? Guid.Empty;
		}

		private static Guid? FindByName(string name)
		{
			if (string.IsNullOrWhiteSpace(name))
				return null;

			string trimmed = name.Trim();
			foreach (var each in BuiltInUsers)
			{
				if (string.Equals(each.Name, trimmed, StringComparison.OrdinalIgnoreCase))
					return each.Id;
			}
			return null;
		}
	}

	/// <summary>
	/// Tells built-in users apart from the users that people create.
	/// </summary>
	public static class BuiltInUserExtensions
	{
		/// <summary>
		/// True for the root user and the system principals, which cannot be renamed, merged or
		/// made the current user.
		/// </summary>
		public static bool IsBuiltInUser(this User user)
		{
			return user != null && BusinessDefaults.IsBuiltInUserId(user.Id);
		}

		/// <summary>
		/// True for the root user of the project library.
		/// </summary>
		public static bool IsRootUser(this User user)
		{
			return user != null && user.Id == BusinessDefaults.RootUserId;
		}

		/// <summary>
		/// True for the system principals 'ai' and 'ai-via-MCP'.
		/// </summary>
		public static bool IsAiPrincipal(this User user)
		{
			return user != null && BusinessDefaults.IsAiPrincipalId(user.Id);
		}
	}
}
