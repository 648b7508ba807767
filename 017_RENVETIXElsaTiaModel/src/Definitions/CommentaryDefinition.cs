using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Internals;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Definitions
{
	public class CommentaryDefinition : ProjectLibraryObjectDefinition
	{
		/// <summary>
		/// Hides the base Model property to give callers the typed AtlasModelDefinition without a
		/// cast.
		/// </summary>
		public new AtlasModelDefinition Model
		{
			get { return base.Model; }
		}

		public ProjectLibraryObjectDefinition BaseClass { get; }

		#region List of collection properties

		/// <summary>
		/// Filled in by the model definition after construction, which is why the setter is
		/// private.
		/// </summary>
		public Commentary.Properties.CommentsRelationDefinition Comments { get; private set; }

		public Commentary.Properties.OwningEntitiesRelationDefinition OwningEntities { get; private set; }

		#endregion

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Commentary"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public CommentaryDefinition(AtlasModelDefinition model)
			: base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.CoreModel.Commentary))
		{
			BaseClass = model.ProjectLibraryObject;

			var baseRelationsInitializer = RelationsInitializer;
			var relations = OwnRelations;
			RelationsInitializer = () =>
			{
				baseRelationsInitializer();
				relations.Add(Comments = new(this));
				relations.Add(OwningEntities = new(this));
			};
		}
	}
}
