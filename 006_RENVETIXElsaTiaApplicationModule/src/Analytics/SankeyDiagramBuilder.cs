/*
 * Builds a Sankey diagram model from a DataTable whose column headers and first row cells carry
 * HeaderViewModel objects. BuildDiagramModel creates a fresh DiagramBuilder, gathers column
 * entities by name, walks the rows, then turns the collected DiagramLink records into nodes and
 * links. Each entity becomes a node once, before its first link. Entities without a color
 * definition take colors in turn from a 12-entry palette. Derived classes supply RelationCount.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics
{
	public abstract class SankeyDiagramBuilder
    {
		/// <summary>
		/// Builder is null until BuildDiagramModel runs, so reading Diagram before that throws.
		/// </summary>
		public DiagramBuilder Builder { get; private set; }
        public IDiagram Diagram { get { return Builder.Diagram; } }

		private Dictionary<string, Entity> RowEntities = new Dictionary<string, Entity>();
		private Dictionary<string, Entity> ColumnEntities = new Dictionary<string, Entity>();
		private List<DiagramLink> Links = new List<DiagramLink>();
		private Color[] LinkColors = new Color[12];
		/// <summary>
		/// BuildDiagramModel does not reset this, so palette position carries over from one build
		/// to the next.
		/// </summary>
		private int ColorIndex = 0;

		private readonly DataTable Table;

		public SankeyDiagramBuilder(DataTable table)
		{
			this.Table = table;
			CreateLinkColors();
		}

		public void BuildDiagramModel()
		{
			// A new builder is made on each call, but the entity dictionaries and Links keep their
			// contents.
			Builder = new DiagramBuilder();
			ProcessColumns();
			ProcessRows();
			CreateDiagramLinks();
		}

		public abstract int RelationCount(DataRow dataRow, int colomnIndex);
		
		private void ProcessColumns()
		{
			foreach (DataColumn column in Table.Columns)
			{
				var header = column.ExtendedProperties[typeof(HeaderViewModel)] as HeaderViewModel;
				if (header != null && header.Entity != null)
				{
					// Keyed by entity name, so a later column with the same name replaces the
					// earlier entry.
					ColumnEntities[header.Entity.Name] = header.Entity;
				}
			}
		}

		private void ProcessRows()
		{
			foreach (DataRow row in Table.Rows)
			{
				// The first cell of every row must hold a HeaderViewModel; otherwise the cast
				// gives null and reading Entity throws.
				var entityViewModel = row.ItemArray[0] as HeaderViewModel;
				var rowEntity = entityViewModel.Entity;
			}
		}

		private void CreateDiagramLinks()
		{
			var addedEntities = new List<Entity>();
			foreach (var link in Links)
			{
				// Nodes must exist before CreateLink uses them, so each endpoint is added the
				// first time it appears.
				if (!addedEntities.Contains(link.SourceEntity))
				{
					this.Builder.NewNode(link.SourceEntity, GetEntityColor(link.SourceEntity));
					addedEntities.Add(link.SourceEntity);
				}
				if (!addedEntities.Contains(link.TargetEntity))
				{
					this.Builder.NewNode(link.TargetEntity, GetEntityColor(link.TargetEntity));
					addedEntities.Add(link.TargetEntity);
				}
				this.Builder.CreateLink(link.SourceEntity, link.TargetEntity, link.Strength, null);
			}
		}

		private Color GetEntityColor(Entity entity)
		{
			var coloring = entity.ColorDefinition;
			// Example: three uncolored entities get CornflowerBlue, Coral and DarkSeaGreen in that
			// order, and the thirteenth wraps back to CornflowerBlue.
			if (coloring == null)
			{
				var linkColor = LinkColors[ColorIndex];
				IncreaseColorIndex();
				return linkColor;
			}
			var rgbColor = coloring.ForgroundColorValue;
			return Color.FromRgb(rgbColor.Red, rgbColor.Green, rgbColor.Blue);
		}

		private void CreateLinkColors()
		{
			LinkColors[0] = Colors.CornflowerBlue;
			LinkColors[1] = Colors.Coral;
			LinkColors[2] = Colors.DarkSeaGreen;
			LinkColors[3] = Colors.Gold;
			LinkColors[4] = Colors.Gray;
			LinkColors[5] = Colors.LightSkyBlue;
			LinkColors[6] = Colors.LightSalmon;
			LinkColors[7] = Colors.MediumSeaGreen;
			LinkColors[8] = Colors.Moccasin;
			LinkColors[9] = Colors.Silver;
			LinkColors[10] = Colors.SaddleBrown;
			LinkColors[11] = Colors.PowderBlue;
		}

		private void IncreaseColorIndex()
		{
			ColorIndex++;
			// Wrapping after 11 keeps the index within the 12-entry LinkColors array.
			if (ColorIndex > 11)
			{
				ColorIndex = 0;
			}
		}	
	}

	struct DiagramLink
	{
		internal Entity SourceEntity;
		internal Entity TargetEntity;
		internal int Strength;

		public DiagramLink(Entity source, Entity target, int strength)
		{
			this.SourceEntity = source;
			this.TargetEntity = target;
			this.Strength = strength;
		}
	}
}
