/*
 * For each tag, counts how many distinct quotations in the source documents it codes, and turns
 * the counts into one chart series ordered by tag name. Sources may mix documents and folders, and
 * folders are expanded recursively. Every visited quotation is also recorded in Quotations, so the
 * owning view model can watch it for changes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using System.Collections.ObjectModel;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;

internal class TagsFromDocumentsCalculation : DataSeriesCalculation
{
    public const int MaxVisibleArguments = 14;

    public HashSet<Quotation> Quotations { get; private set; } = [];

    #region Source
    private readonly IEnumerable<Entity> Sources;
    #endregion

    public TagsFromDocumentsCalculation(IEnumerable<Entity> sources) : base()
    {
        Sources = sources;
    }

    public override void CalculateSeries(Predicate<object> filter = null)
    {
        if (this.Sources == null) return;
        DetermineBackgroundColors();
        // A set per tag makes a quotation coded twice by the same tag count only once.
        Dictionary<Tag, HashSet<Quotation>> tagQuotations = [];
        // Distinct drops a document that is reached both directly and through a folder, or through
        // nested folders, so its quotations are not counted twice.
        var documents = GetDocuments(Sources).Distinct();
        foreach (Document d in documents)
        {
            foreach (Quotation q in d.AllQueryElements)
            {
                this.Quotations.Add(q);
                foreach (Link link in q.IncomingLinks)
                {
                    // Cancellation is checked once per link, so a cancelled run stops between
                    // links.
                    this.CancellationToken.ThrowIfCancellationRequested();
                    if (link.Source is Tag tag && link.RelationType.Category == RelationCategory.CodingRelation)
                    {
                        if (filter == null || filter(tag))
                        {
                            if (!tagQuotations.ContainsKey(tag))
                            {
                                tagQuotations[tag] = [];
                            }
                            tagQuotations[tag].Add(q);
                        }
                    }
                }
            }
        }
        DataSeries series = new()
        {
            Label = "Codings".NlsNeutral()
        };
        ObservableCollection<DataPoint> dataPoints = [];
        var tags = tagQuotations.Keys.OrderBy(e => e.Name).ToArray();
        // Arguments are cleared before the empty check, so when no tag matches, the result has no
        // arguments and no series is added.
        this.Arguments.Clear();
        if (tags.Length < 1) return;
        this.Arguments = tags.Select(t => t.Name).ToList();
        this.FirstVisibleArgument = Arguments.First();
        // The visible window starts at the first name and spans at most MaxVisibleArguments names.
        // With 20 tags, the last visible name is Arguments[13], the 14th. With 5 tags, it is the
        // last of the five.
        var l = MaxVisibleArguments;
        if (l > tags.Length)
        {
            this.LastVisibleArgument = Arguments.Last();
        }
        else
        {
            this.LastVisibleArgument = this.Arguments[l - 1];
        }

        var dataColorToggle = true;
        foreach (Tag tag in tags)
        {
            DataPoint dataPoint = new(tag.Name, value: tagQuotations[tag].Count, quotations: tagQuotations[tag], color: tag.ToColor(), backgroundColor: GetBackgroundColor(dataColorToggle))
            {
                Entity = tag,
                HasColor = tag.ColorDefinition != null
            };

            // The flag flips on every point, so background colours alternate between neighbouring
            // points.
            dataColorToggle = dataColorToggle switch
            {
                false => true,
                _ => false
            };

            dataPoints.Add(dataPoint);
        }
        series.Values = new ObservableCollection<DataPoint>(dataPoints);
        this.Series.Add(series);
    }

    /// <summary>
    /// Lazily walks the entities, yielding documents and descending into folder entries. Every
    /// other entity type is skipped.
    /// </summary>
    private static IEnumerable<Document> GetDocuments(IEnumerable<Entity> sources)
    {
        foreach (Entity source in sources)
        {
            if (source is Document document)
            {
                yield return document;
            }
            else if (source is Folder folder)
            {
                foreach (Document d in GetDocuments(folder.Entries)) yield return d;
            }
        }
    }
}
