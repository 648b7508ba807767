using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Data.Sqlite;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Definitions;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// The model's mapping to the project database and its class definitions, as the project jobs use
/// them. Building the Entity Framework model reflects over every entity type, so these tests also
/// load the model's types with their WPF members (stubs/WindowsDesktopForTests stands in for WPF).
/// </summary>
public class ModelMappingTests
{
	/// <summary>
	/// A new project's database (the schema's creation script) has every table and column that the
	/// mapped model reads: each entity set of the context is queried against it.
	/// </summary>
	[Fact]
	public void NewProjectDatabaseHoldsWhatTheModelMaps()
	{
		RuntimeHelpers.RunClassConstructor(typeof(CoreStart).TypeHandle);
		using var connection = new SQLiteConnection("Data Source=:memory:;BinaryGUID=True");
		connection.Open();
		using (var command = connection.CreateCommand())
		{
			command.CommandText = new ProjectDatabaseSchema().CreateTablesString;
			command.ExecuteNonQuery();
		}
		using var context = new ProjectLibraryContext(connection, false);
		// The set of all entities is left out: its query over the whole hierarchy is deeper than
		// SQLite's parser takes, and each entity kind's own set reads the entity columns too.
		var sets = typeof(ProjectLibraryContext).GetProperties()
			.Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(System.Data.Entity.DbSet<>))
			.Where(p => p.Name != nameof(ProjectLibraryContext.Entities));
		Assert.All(sets, set => Assert.Empty((System.Collections.IEnumerable)set.GetValue(context)));
	}

	/// <summary>
	/// Renaming a duplicated project's database without a new project ID stores the given password
	/// on the project's row.
	/// </summary>
	[Fact]
	public void RenamedProjectDatabaseKeepsTheGivenPassword()
	{
		RuntimeHelpers.RunClassConstructor(typeof(CoreStart).TypeHandle);
		var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
		var projectId = Guid.NewGuid();
		using var connection = new SQLiteConnection($"Data Source={path};BinaryGUID=True");
		connection.Open();
		using var command = connection.CreateCommand();
		command.CommandText = new ProjectDatabaseSchema().CreateTablesString + ";INSERT INTO [Projects] ([Id]) VALUES (@id)";
		command.Parameters.AddWithValue("@id", projectId);
		command.ExecuteNonQuery();

		var processor = new ProjectLibraryDuplicateProcessor(projectId, Guid.NewGuid(), "Copy") { Password = new byte[] { 1, 2, 3 } };
		Assert.True(processor.UpdateProjectName(path));

		command.CommandText = "SELECT [Password] FROM [Projects] WHERE [Id] = @id";
		Assert.Equal(new byte[] { 1, 2, 3 }, command.ExecuteScalar());
		connection.Close();
		File.Delete(path);
	}

	/// <summary>The kinds derived from a source or an entity share the relations of their base kind.</summary>
	[Fact]
	public void DerivedKindsShareTheRelationsOfTheirBase()
	{
		var model = AtlasModelDefinition.Current;
		Assert.NotNull(model.Source.LayersRelation);
		Assert.Same(model.Source.LayersRelation, model.Document.LayersRelation);
		Assert.Same(model.Source.MediumRelation, model.Memo.MediumRelation);
		Assert.NotNull(model.Entity.IncomingLinksRelation);
		Assert.Same(model.Entity.IncomingLinksRelation, model.Tag.IncomingLinksRelation);
		Assert.Same(model.Entity.OutgoingLinksRelation, model.Document.OutgoingLinksRelation);
		Assert.Same(model.Entity.NetworkViewNodesRelation, model.Quotation.NetworkViewNodesRelation);
	}
}
