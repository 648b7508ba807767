/*
 * Builds a matrix of co-occurrence values between a set of row entities and a set of column
 * entities (tags and folders), and exposes it as a DataTable grid, a Sankey diagram, a chart table
 * model and force-directed graph data. RunCooccurrenceAnalysis must run first: it creates the
 * CooccurrenceAnalysis and replaces Counts with one cell view model per row/column pair, which
 * every output method reads. Counts stay keyed by (row, column) as given in the Parameters, and
 * IsTransposed only changes which side is laid out along which axis. Header view models made for a
 * grid are tracked so they can be updated and disposed together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common.ColorMaps;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Cooccurrence;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.ColorModel;
using RENVETIX.ElsaTia.UI.Controls.Diagrams;
using RENVETIX.ElsaTia.UI.Controls.ForceDirectedGraph;
using Entity = RENVETIX.ElsaTia.Model.CoreModel.Entity;
using Folders = RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.CodeCooccurrenceTables
{
  public class CooccurrenceTableBuilder : IGetQuotations, IDisposable
  {
    /// <summary>
    /// Holds which entities go in the rows and which in the columns. Tags and folders are kept
    /// apart and are combined into Entity arrays on request.
    /// </summary>
    public sealed class Parameters : ICloneable
    {
      public Tag[] TagsInRow { get; }
      public Tag[] TagsInColumn { get; }
      public Folders.Folder[] FoldersInRow { get; }
      public Folders.Folder[] FoldersInColumn { get; }
      public bool IsTransposed { get; }

      public Parameters()
      {
        TagsInColumn = [];
        TagsInRow = [];
        FoldersInColumn = [];
        FoldersInRow = [];
        IsTransposed = false;
      }

      /// <summary>
      /// Selects tags only, with both folder lists empty; column tags come before row tags, as in
      /// the full constructor.
      /// </summary>
      public Parameters(Tag[] columTags, Tag[] rowTags, bool transposed) : this(columTags, rowTags, [], [], transposed)
      {
      }

      public Parameters(Tag[] columTags, Tag[] rowTags, Folders.Folder[] columnFolders, Folders.Folder[] rowFolders, bool transposed)
      {
        IsTransposed = transposed;
        TagsInColumn = columTags;
        TagsInRow = rowTags;
        FoldersInColumn = columnFolders;
        FoldersInRow = rowFolders;
      }

      /// <summary>
      /// Counts entries, not distinct entities: an entity listed in both rows and columns is
      /// counted twice here but appears once in AllEntities.
      /// </summary>
      public int TotalCount => TagsInRow.Length + TagsInColumn.Length + FoldersInRow.Length + FoldersInColumn.Length;

      /// <summary>
      /// Unsorted, tags come before folders; sorted, the combined array is ordered by Name, so tags
      /// and folders are mixed.
      /// </summary>
      public Entity[] GetRowEntities(bool sorted = false)
      {
        IEnumerable<Entity> list = TagsInRow.Cast<Entity>().Concat(FoldersInRow);
        if (!sorted)
        {
          return list.ToArray();
        }
        return list.OrderBy(e => e.Name).ToArray();
      }

      public Entity[] GetColumnEntities(bool sorted = false)
      {
        IEnumerable<Entity> list = TagsInColumn.Cast<Entity>().Concat(FoldersInColumn);
        if (!sorted)
        {
          return list.ToArray();
        }
        return list.OrderBy(e => e.Name).ToArray();
      }

      /// <summary>
      /// Distinct entities from both sides, keyed by Id; TryAdd keeps the first instance seen, so
      /// an entity on both sides appears once. Feeds the calculator and the graph nodes.
      /// </summary>
      public IReadOnlyCollection<Entity> AllEntities()
      {
        Dictionary<Guid, Entity> data = [];
        foreach (Tag tag in TagsInRow)
        {
          data.TryAdd(tag.Id, tag);
        }
        foreach (Tag tag in TagsInColumn)
        {
          data.TryAdd(tag.Id, tag);
        }
        foreach (Folders.Folder folder in FoldersInRow)
        {
          data.TryAdd(folder.Id, folder);
        }
        foreach (Folders.Folder folder in FoldersInColumn)
        {
          data.TryAdd(folder.Id, folder);
        }

        return data.Values.ToArray();
      }

      /// <inheritdoc />
      public object Clone()
      {
        // The new arrays hold the same entity references, so changing the clone's arrays leaves
        // this instance alone while the entities stay shared.
        return new Parameters(TagsInColumn.ToArray(), TagsInRow.ToArray(), FoldersInColumn.ToArray(), FoldersInRow.ToArray(), IsTransposed);
      }
    }

    /// <summary>
    /// Placeholder grid of rowCount by columnCount cells, built through a throwaway builder with an
    /// empty selection; the columns are named "0", "1" and so on, and there is no header column.
    /// </summary>
    public static DataTable CreateEmptyTable(int rowCount, int columnCount)
    {
      CooccurrenceTableBuilder calculator = new(new Parameters());
      return calculator.GetEmptyDataTable(rowCount, columnCount);
    }

    /// <summary>
    /// Every header view model created by GetDataTable since the last disposal, kept so
    /// UpdateHeaderData and Dispose can reach them.
    /// </summary>
    private HashSet<HeaderViewModel> HeaderViewModels { get; }

    internal IColorMap ColorMap { get; }

    /// <summary>
    /// Cell view models keyed by (row entity, column entity); empty at first and replaced on each
    /// RunCooccurrenceAnalysis call.
    /// </summary>
    internal CodeCooccurrenceCounts Counts { get; private set; }

    public Parameters CurrentParameters { get; set; }

    /// <summary>
    /// Null until RunCooccurrenceAnalysis runs, so the quotation lookups below need that call
    /// first.
    /// </summary>
    public ICooccurrenceAnalysis CooccurrenceAnalysis { get; private set; }

    public CooccurrenceTableBuilder(Parameters parameters)
    {
      HeaderViewModels = [];
      parameters.RequiresNotNull(nameof(parameters));
      CurrentParameters = parameters;
      ColorMap = new StandardColorMap();
      Counts = new();
    }

    /// <summary>
    /// Name of the leading column, which holds each grid row's HeaderViewModel.
    /// </summary>
    private readonly string FirstColumnName = "First".NlsNeutral();

    /// <summary>
    /// Builds a new calculator over the distinct entities with the filter and work client, then
    /// recomputes every cell; andOperator selects quotation identity, checked against
    /// filterPredicate, in place of plain co-occurrence.
    /// </summary>
    public void RunCooccurrenceAnalysis(Predicate<Quotation> filterPredicate = null, IWorkClient workClient = null, bool andOperator = false)
    {
      CooccurrenceAnalysis = new CooccurrenceCalculator(CurrentParameters.AllEntities(), filterPredicate, workClient);
      Counts = GetCounts(filterPredicate, andOperator);
    }

    /// <summary>
    /// Visits every row/column pair in unsorted order, wraps each result in a view model, then
    /// computes totals and colours; 3 row and 4 column entities give 12 cells.
    /// </summary>
    private CodeCooccurrenceCounts GetCounts(Predicate<Quotation> filterPredicate = null, bool andOperator = false)
    {
      CodeCooccurrenceCounts counts = new();

      Entity[] rowEntities = CurrentParameters.GetRowEntities();
      Entity[] columnEntities = CurrentParameters.GetColumnEntities();

      foreach (Entity rowEntity in rowEntities)
      {
        foreach (Entity columnEntity in columnEntities)
        {
          CooccurrenceValue value;
          if (andOperator)
          {
            value = CooccurrenceAnalysis.CalculateQuotationIdentity(rowEntity, columnEntity, filterPredicate);
          }
          else
          {
            value = CooccurrenceAnalysis.GetCooccurrence(rowEntity, columnEntity);
          }
          CooccurrenceValueViewModel valueViewModel = new CooccurrenceValueViewModel(rowEntity, columnEntity, value);
          counts.Add(rowEntity, columnEntity, valueViewModel);
        }
      }

      counts.CalculateTotals();

      UpdateColors(counts);

      return counts;
    }

    /// <summary>
    /// Maps each count linearly onto the colour map against the largest value: with a maximum of
    /// 12, a count of 3 gives position 0.25 and a count of 12 gives 1.0.
    /// </summary>
    private void UpdateColors(CodeCooccurrenceCounts counts)
    {
      // An all-zero matrix would divide by zero, so the cells keep the colours they already had.
      if (counts.MaxDataValue == 0)
      {
        return;
      }
      foreach (CooccurrenceValueViewModel value in counts)
      {
        double pos = Convert.ToDouble(value.Count) / Convert.ToDouble(counts.MaxDataValue);
        value.ColorMapColor = ColorMap.GetColor((float)pos);
      }
    }

    private DataTable GetEmptyDataTable(int rowCount, int columnCount)
    {
      DataTable table = new();
      for (int i = 0; i < columnCount; i++)
      {
        DataColumn column = table.Columns.Add(i.ToString(), typeof(CooccurrenceValueViewModel));
        column.Caption = (string)UiString.Empty;
      }
      for (int r = 0; r < rowCount; r++)
      {
        DataRow newRow = table.NewRow();
        table.Rows.Add(newRow);
        foreach (DataColumn newRowColumn in table.Columns)
        {
          // Each cell gets its own empty view model instance.
          CooccurrenceValueViewModel empty = new();
          newRow[newRowColumn] = empty;
        }
      }
      return table;
    }

    /// <summary>
    /// Builds the display grid: a header column first, then one column per entity on the horizontal
    /// side, with both sides sorted by name. Header view models from the previous grid are disposed
    /// first, because each call creates new ones.
    /// </summary>
    public DataTable GetDataTable()
    {
      DisposeHeaderViewModels();

      DataTable table = new()
      {
        TableName = (string)UiStrings.ApplicationPreferences__Code_Co〳Hyphen〵occurrence_Analysis.UiString(),
      };
      DataColumn firstColumn = table.Columns.Add(FirstColumnName, typeof(HeaderViewModel));
      firstColumn.Caption = string.Empty;

      Entity[] columnEntities;
      Entity[] rowEntities;
      Dictionary<Entity, DataColumn> tableColumns = new();

      // Here rowEntities holds the entities laid across the top as grid columns and columnEntities
      // those laid down as grid rows: transposed puts the parameter rows across the top, otherwise
      // the parameter columns go across.
      if (CurrentParameters.IsTransposed)
      {
        rowEntities = CurrentParameters.GetRowEntities(true);
        columnEntities = CurrentParameters.GetColumnEntities(true);
      }
      else
      {
        rowEntities = CurrentParameters.GetColumnEntities(true);
        columnEntities = CurrentParameters.GetRowEntities(true);
      }


      foreach (Entity columnEntity in rowEntities)
      {
        // Each column is named by its entity Id and carries its header view model in
        // ExtendedProperties under the key typeof(HeaderViewModel).
        DataColumn newColumn = table.Columns.Add(columnEntity.Id.ToString(), typeof(CooccurrenceValueViewModel));
        newColumn.ExtendedProperties.Add(typeof(HeaderViewModel), CreateHeaderViewModel(columnEntity));
        tableColumns[columnEntity] = newColumn;
      }

      foreach (Entity rowEntity in columnEntities)
      {
        DataRow newRow = table.NewRow();
        HeaderViewModel headerViewModel = CreateHeaderViewModel(rowEntity);
        // Only row headers show the colour symbol.
        headerViewModel.HasColorSymbol = true;
        newRow[0] = headerViewModel;
        foreach (Entity columnEntity in rowEntities)
        {
          if (Counts != null)
          {
            // Counts is keyed (parameter row, parameter column); in the transposed layout the grid
            // column is a parameter row, so the arguments are swapped back to read the same cell.
            if (CurrentParameters.IsTransposed)
            {
              newRow[tableColumns[columnEntity]] = Counts.Get(columnEntity, rowEntity);
            }
            else
            {
              newRow[tableColumns[columnEntity]] = Counts.Get(rowEntity, columnEntity);
            }
          }
        }
        table.Rows.Add(newRow);
      }
      return table;
    }

    /// <summary>
    /// One link per row/column pair, weighted by its count and directed from parameter row to
    /// parameter column, or the other way when transposed.
    /// </summary>
    public IDiagram GetSankeyDiagram()
    {
      DiagramBuilder builder = new();

      Entity[] rowEntities = CurrentParameters.GetRowEntities(true);
      Entity[] columnEntities = CurrentParameters.GetColumnEntities(true);

      foreach (Entity rowEntity in rowEntities)
      {
        foreach (Entity columnEntity in columnEntities)
        {
          if (Counts != null)
          {
            CooccurrenceValueViewModel count = Counts.Get(rowEntity, columnEntity);
            if (CurrentParameters.IsTransposed)
            {
              builder.CreateUniqueLink(columnEntity, rowEntity, count.Count);
            }
            else
            {
              builder.CreateUniqueLink(rowEntity, columnEntity, count.Count);
            }
          }
        }
      }
      return builder.Diagram;
    }

    /// <summary>
    /// A cell's value is its coefficient when the cell is set to show the coefficient, otherwise
    /// its raw count. Transposed layout swaps both the key order and which entity and context count
    /// are passed first.
    /// </summary>
    public EntityTableModel GetChartModel()
    {
      EntityTableModel table = new();

      Entity[] rowEntities = CurrentParameters.GetRowEntities(true);
      Entity[] columnEntities = CurrentParameters.GetColumnEntities(true);

      foreach (Entity rowEntity in rowEntities)
      {
        foreach (Entity columnEntity in columnEntities)
        {
          if (Counts != null)
          {
            CooccurrenceValueViewModel data = Counts.Get(rowEntity, columnEntity);
            // Pairs for which Counts returns no cell are left out of the model.
            if (data != null)
            {
              double value = data.ShowCoefficient ? data.Coefficient : data.Count;
              if (CurrentParameters.IsTransposed)
              {
                table[columnEntity, rowEntity] = new EntityTableModel.Cell(columnEntity, data.ColumnContextCount, rowEntity, data.RowContextCount, value);
              }
              else
              {
                table[rowEntity, columnEntity] = new EntityTableModel.Cell(rowEntity, data.RowContextCount, columnEntity, data.ColumnContextCount, value);
              }
            }
          }
        }
      }

      return table;
    }

    /// <summary>
    /// Nodes cover the distinct entities; the selected cell's row and column entities are flagged
    /// by reference identity, and a null selection flags none.
    /// </summary>
    public Tuple<List<ForceDirectedGraphNode>, List<ForceDirectedGraphLink>> GetForceDirectedGraphData(CooccurrenceValueViewModel selectedValue)
    {
      List<ForceDirectedGraphNode> nodes = [];
      foreach (Entity entity in CurrentParameters.AllEntities())
      {
        nodes.Add(GetGraphNode(entity, selectedValue != null && (ReferenceEquals(selectedValue.Column, entity) || ReferenceEquals(selectedValue.Row, entity))));
      }

      var links = GetLinks();

      return new Tuple<List<ForceDirectedGraphNode>, List<ForceDirectedGraphLink>>(nodes, links);
    }

    public Tuple<List<ForceDirectedGraphNode>, List<ForceDirectedGraphLink>> GetForceDirectedGraphData(HeaderViewModel selectedHeader)
    {
      List<ForceDirectedGraphNode> nodes = [];
      foreach (Entity entity in CurrentParameters.AllEntities())
      {
        // Only the entity of the selected header is flagged.
        nodes.Add(GetGraphNode(entity, selectedHeader != null && ReferenceEquals(selectedHeader.Entity, entity)));
      }

      var links = GetLinks();

      return new Tuple<List<ForceDirectedGraphNode>, List<ForceDirectedGraphLink>>(nodes, links);
    }

    /// <summary>
    /// Builds undirected links for pairs with a positive count, with the count as text in the
    /// link's value.
    /// </summary>
    private List<ForceDirectedGraphLink> GetLinks()
    {
      List<ForceDirectedGraphLink> links = [];

      Entity[] columnEntities = CurrentParameters.GetColumnEntities();
      Entity[] rowEntities = CurrentParameters.GetRowEntities();

      foreach (Entity entityInColumn in columnEntities)
      {
        foreach (Entity entityInRow in rowEntities)
        {
          if (Counts != null)
          {
            CooccurrenceValueViewModel data = Counts.Get(entityInRow, entityInColumn);
            if (data != null)
            {
              if (data.Count > 0)
              {
                // A pair already linked in either direction is skipped, so an entity on both sides
                // yields one link between A and B, not two; the value comes from whichever pair
                // was found first. The search runs through every link added so far.
                if (links.FirstOrDefault(m => m.source == entityInColumn.Id.ToString() && m.target == entityInRow.Id.ToString() || m.source == entityInRow.Id.ToString() && m.target == entityInColumn.Id.ToString()) == null)
                {
                  links.Add(new ForceDirectedGraphLink()
                  {
                    source = entityInColumn.Id.ToString(),
                    target = entityInRow.Id.ToString(),
                    value = data.Count.ToString()
                  });
                }
              }
            }
          }
        }
      }
      return links;
    }

    /// <summary>
    /// Radius is the entity's grounding. Tags use their foreground colour as a # hex string;
    /// folders use the application's no-colour text brush, or #999999 when there is no current
    /// application or the resource is not a SolidColorBrush. Other entity kinds keep the node's
    /// default radius and colour.
    /// </summary>
    private ForceDirectedGraphNode GetGraphNode(Entity entity, bool isSelected)
    {
      ForceDirectedGraphNode node = new();
      node.id = entity.Id.ToString();
      node.name = entity.Name;
      switch (entity)
      {
      case Tag tag:
        node.radius = tag.Grounding;
        node.color = "#" + tag.ForegroundColor.ToHexString();
        break;
      case Folders.Folder folder:
        node.radius = folder.Grounding;
        if (System.Windows.Application.Current?.FindResource("TagDrawing.NoColorTextBrush") is System.Windows.Media.SolidColorBrush scb)
        {
          node.color = "#" + scb.Color.ToHexString();
        }
        else
        {
          node.color = "#999999";
        }

        break;
      }

      node.selected = isSelected;
      return node;
    }

    public IEnumerable<Quotation> GetQuotationsWithIdentity(CooccurrenceValueViewModel selectedValue, bool columnFirst, Predicate<Quotation> filterPredicate = null)
    {
      // Hands the cell's column entity first and its row entity second to the analysis.
      return CooccurrenceAnalysis.GetQuotationsWithIdentity(selectedValue.Column, selectedValue.Row, filterPredicate);
    }

    public IEnumerable<Quotation> GetCooccurentQuotations(
      CooccurrenceValueViewModel selectedValue,
      bool columnFirst)
    {
      return CooccurrenceAnalysis.GetCooccurrentQuotations(selectedValue.Column, selectedValue.Row);
    }

    IEnumerable<Quotation> IGetQuotations.GetQuotations(Entity first, Entity second)
    {
      return CooccurrenceAnalysis.GetCooccurrentQuotations(first, second);
    }

    IEnumerable<Quotation> IGetQuotations.GetColumnQuotations(Entity first, Entity second)
    {
      // Co-occurring quotations cut down to those directly linked to first; GetRowQuotations does
      // the same for second.
      return GetInterSectionWithQuotationsForEntity(CooccurrenceAnalysis.GetCooccurrentQuotations(first, second), first);
    }

    IEnumerable<Quotation> IGetQuotations.GetRowQuotations(Entity first, Entity second)
    {
      return GetInterSectionWithQuotationsForEntity(CooccurrenceAnalysis.GetCooccurrentQuotations(first, second), second);
    }

    /// <summary>
    /// Filters eagerly into a list and keeps the input order.
    /// </summary>
    private IEnumerable<Quotation> GetInterSectionWithQuotationsForEntity(IEnumerable<Quotation> allQuotations, Entity entity)
    {
      List<Quotation> result = [];
      foreach (Quotation quotation in allQuotations)
      {
        if (entity.HasDirectLinkWith(quotation))
        {
          result.Add(quotation);
        }
      }
      return result;
    }

    /// <summary>
    /// Copies the current display options into every cell view model. The cells made by a later
    /// RunCooccurrenceAnalysis are new objects and get nothing from this call, so it has to run
    /// again after each analysis.
    /// </summary>
    public void UpdateCellData(bool showCoefficient, bool showCount, bool clusterQuotations, ColorChannel colorChannel)
    {
      if (Counts == null)
      {
        return;
      }
      foreach (CooccurrenceValueViewModel model in Counts)
      {
        model.ShowCoefficient = showCoefficient;
        model.ShowCount = showCount;
        model.ColorChannel = colorChannel;
        model.ClusterQuotations(clusterQuotations);
      }
    }

    public void UpdateHeaderData(bool showExtendedHeader)
    {
      // Reaches only headers created since the last disposal, that is, those of the most recent
      // GetDataTable call.
      foreach (HeaderViewModel model in HeaderViewModels)
      {
        model.ShowExtendedInformation = showExtendedHeader;
      }
    }

    /// <summary>
    /// Registers each header so it is updated and disposed along with the rest.
    /// </summary>
    private HeaderViewModel CreateHeaderViewModel(Entity entity)
    {
      HeaderViewModel columnHeader = new(entity);
      HeaderViewModels.Add(columnHeader);
      return columnHeader;
    }

    private void DisposeHeaderViewModels()
    {
      foreach (HeaderViewModel viewModel in HeaderViewModels)
      {
        viewModel.Dispose();
      }

      HeaderViewModels.Clear();
    }

    private bool DisposedValue;

    protected virtual void Dispose(bool disposing)
    {
      // DisposedValue makes repeated calls do nothing.
      if (!DisposedValue)
      {
        if (disposing)
        {
          DisposeHeaderViewModels();
        }

        DisposedValue = true;
      }
    }

    public void Dispose()
    {
      Dispose(true);
    }
  }
}
