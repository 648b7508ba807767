/*
 * Builds one bar series in which each bar is a quotation source and its stacked children are the
 * tags that quote it. CalculateSeries walks the given entities through GetTags, which descends
 * into folders, and expands each tag with CollectLeafTags. It then gathers each tag's quotations
 * per source into a nested dictionary. Next it orders the sources, sets Arguments and the visible
 * argument range, and emits one DataPoint per source whose value is the sum of its tag children.
 * Cancellation is checked in each loop, so a cancelled run throws before any series is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI.ColorModel;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;

internal class DocumentsFromTagsCalculation : DataSeriesCalculation
{
    /// <summary>
    /// Number of arguments shown at once: the argument at this 1-based position becomes
    /// LastVisibleArgument, and with fewer sources the last argument stays as the end of the range.
    /// </summary>
    public const int MaxVisibleArguments = 14;

    private readonly IEnumerable<Entity> Sources;

    public DocumentsFromTagsCalculation(IEnumerable<Entity> sources)
    {
        Sources = sources;
    }

    public override void CalculateSeries(Predicate<object> filter = null)
    {
        // A null source collection leaves Series and Arguments untouched.
        if (Sources == null)
        {
            return;
        }

        DetermineBackgroundColors();

        // Maps each tag to the sources it quotes and, per source, the distinct quotations of that
        // tag that come from it.
        var tagSources = new Dictionary<Tag, Dictionary<Source, HashSet<Quotation>>>();
        var allTags = new HashSet<Tag>();

        foreach (var tag in GetTags(Sources))
        {

            CancellationToken.ThrowIfCancellationRequested();


            // CollectLeafTags fills allTags, which is the only input of the next loop.
            CollectLeafTags(tag, allTags);
        }

        foreach (var tag in allTags.Distinct())
        {

            CancellationToken.ThrowIfCancellationRequested();


            var collectedSources = new Dictionary<Source, HashSet<Quotation>>();

            tagSources[tag] = collectedSources;

            IEnumerable<Quotation> quotations = new List<Quotation>();

            // Smart tags supply their quotations from their query results; other tags use their
            // direct outgoing quotations.
            if (tag.IsSmart)
            {
                quotations = ((IQueryContext<Quotation>)tag).AllQueryElements;
            }
            else
            {
                quotations = tag.OutgoingQuotations;
            }

            foreach (var quotation in quotations)
            {
                Source sourceToInsert = null;
                // Quotations without a source are skipped, and a false filter result drops them
                // too. The filter is called with the source, not the quotation.
                if (quotation.Source != null)
                {
                    if (filter == null)
                    {
                        sourceToInsert = quotation.Source;
                    }
                    else if (filter(quotation.Source))
                    {
                        sourceToInsert = quotation.Source;
                    }
                }

                if (sourceToInsert != null)
                {
                    // The per-source set is created on demand, so only sources this tag actually
                    // quotes appear as keys.
                    if (!collectedSources.ContainsKey(sourceToInsert))
                    {
                        collectedSources[sourceToInsert] = new HashSet<Quotation>();
                    }

                    collectedSources[sourceToInsert].Add(quotation);

                }
            }
        }

        var allSources = new HashSet<Source>();
        foreach (var tag in tagSources.Keys)
        {

            CancellationToken.ThrowIfCancellationRequested();


            // Union over all tags, so a source quoted by several tags appears once.
            allSources.UnionWith(tagSources[tag].Keys);
        }

        // Documents come first, ordered by Number, then the remaining sources ordered by their
        // Memo name.
        var orderedSources = allSources.OrderBy(s => s is Document ? 0 : 1).ThenBy(s => (s as Document)?.Number).ThenBy(s => (s as Memo)?.Name)
            .ToArray();

        // With no sources the arguments are cleared and no series is added.
        if (orderedSources.Length == 0)
        {
            Arguments = new List<string>();
            FirstVisibleArgument = null;
            LastVisibleArgument = null;
            return;
        }

        Arguments = orderedSources.Select(t => GetArgumentName(t)).ToList();
        // These are the defaults for the visible range; the loop below narrows LastVisibleArgument
        // when there are more than MaxVisibleArguments sources.
        FirstVisibleArgument = Arguments.First();
        LastVisibleArgument = Arguments.Last();

        var dataPoints = new List<DataPoint>();
        var maxVisible = MaxVisibleArguments;
        var argumentIndex = 1;

        // Tags are sorted by name descending, with each color computed once, so every source's
        // children come out in that order.
        var map = tagSources
            .OrderByDescending(t => t.Key.Name).Select(tag => (tag.Key, tag.Key.ToColor(), tag.Value)).ToArray();

        // This flag flips after every source, so adjacent bars alternate between the two stripe
        // colors.
        var backgroundColor = true;
        foreach (var source in orderedSources)
        {

            CancellationToken.ThrowIfCancellationRequested();


            var stype = GetArgumentName(source);
            // Postfix increment means the check sees 1 for the first source. With 20 sources the
            // 14th name becomes LastVisibleArgument; with 10 sources it stays the tenth name set
            // above.
            if (argumentIndex++ == maxVisible)
            {
                LastVisibleArgument = stype;
            }

            var dataPoint = new DataPoint(stype, 0, Colors.Transparent, GetBackgroundColor(backgroundColor))
            {
                Entity = source
            };
            dataPoints.Add(dataPoint);

            //Add subvalues
            var subValues = new List<DataPoint>();
            foreach (var tuple in map)
            {
                var tag = tuple.Key;
                var baseColor = tuple.Item2;
                HashSet<Quotation> hashSet;

                // Only tags that quote this source add a child. A quotation carrying two tags
                // counts under both. For example, tag A with 2 quotations and tag B with 3 give a
                // bar value of 5, with children B then A.
                if (tuple.Value.TryGetValue(source, out hashSet))
                {
                    var subValue = new DataPoint(tag.Name, hashSet.Count, hashSet, baseColor,
                        GetBackgroundColor(backgroundColor))
                    {
                        Entity = tag,
                        HasColor = tag.ColorDefinition != null
                    };
                    subValues.Add(subValue);
                    dataPoint.Value += hashSet.Count;
                }
            }

            backgroundColor = !backgroundColor;
            dataPoint.Children = subValues;
        }

        Series.Add(new DataSeries
        {
            Values = new System.Collections.ObjectModel.ObservableCollection<DataPoint>(dataPoints)
        });
    }

    /// <summary>
    /// Lazy depth-first walk that yields tags in input order and recurses into folder entries;
    /// entities that are neither a tag nor a folder are ignored.
    /// </summary>
    private static IEnumerable<Tag> GetTags(IEnumerable<Entity> sources)
    {
        foreach (var entity in sources)
        {
            if (entity is Tag tag)
            {
                yield return tag;
            }
            else if (entity is Folder folder)
            {
                foreach (var subFolderTag in GetTags(folder.Entries))
                {
                    yield return subFolderTag;
                }
            }
        }
    }
}
