/*
 * Defines plain value structs for an error, a client context, result counts, diagnostics and
 * existing-reference settings. Each converts to its generated protobuf message in the Actions
 * namespace and back. ToProtobuf replaces null strings and sequences with empty ones, because
 * protobuf fields hold no nulls, and casts each enum by its numeric value. FromProtobuf copies
 * scalar fields and wraps repeated fields in lazy Select projections. Diagnostics nests a
 * Fallbacks value and hands its conversion to that type's own ToProtobuf and FromProtobuf.
 */
namespace Cydavio.Api.Schema.Client.PaperSearch;

public struct ApiError
{
    public Code Code { get; set; }
    public string Message { get; set; }
    public bool Retryable { get; set; }

    public ApiError(Code code, string message, bool retryable)
    {
        Code = code;
        Message = message;
        Retryable = retryable;
    }

    /// <summary>
    /// The Code cast maps by underlying number, so both enums must keep the same numeric values. A
    /// value with no matching member still passes through as an unnamed number. A null Message
    /// becomes an empty string because Google.Protobuf string setters throw on null.
    /// </summary>
    public Actions.ApiError ToProtobuf()
    {
        return new()
        {
            Code = (Actions.ApiError.Types.Code)Code,
            Message = Message ?? string.Empty,
            Retryable = Retryable
        };
    }

    /// <summary>
    /// A protobuf message never yields a null string, so a round trip turns a null Message into an
    /// empty one rather than restoring the null.
    /// </summary>
    public static ApiError FromProtobuf(Actions.ApiError apiError)
    {
        return new((Code)apiError.Code, apiError.Message, apiError.Retryable);
    }
}

public struct ClientContext
{
    public string Product { get; set; }
    public string ProductVersion { get; set; }
    public string Locale { get; set; }

    public ClientContext(string product, string productVersion, string locale)
    {
        Product = product;
        ProductVersion = productVersion;
        Locale = locale;
    }

    public Actions.ClientContext ToProtobuf()
    {
        return new()
        {
            Product = Product ?? string.Empty,
            ProductVersion = ProductVersion ?? string.Empty,
            Locale = Locale ?? string.Empty
        };
    }

    public static ClientContext FromProtobuf(Actions.ClientContext clientContext)
    {
        return new(clientContext.Product,
            clientContext.ProductVersion,
            clientContext.Locale);
    }
}

public struct Counts
{
    public int Returned { get; set; }
    public int TotalRetrieved { get; set; }
    public int AfterDedup { get; set; }
    public int ExcludedKnown { get; set; }

    public Counts(int returned, int totalRetrieved, int afterDedup, int excludedKnown)
    {
        Returned = returned;
        TotalRetrieved = totalRetrieved;
        AfterDedup = afterDedup;
        ExcludedKnown = excludedKnown;
    }

    public Actions.Counts ToProtobuf()
    {
        return new()
        {
            Returned = Returned,
            TotalRetrieved = TotalRetrieved,
            AfterDedup = AfterDedup,
            ExcludedKnown = ExcludedKnown
        };
    }

    public static Counts FromProtobuf(Actions.Counts counts)
    {
        return new(counts.Returned,
            counts.TotalRetrieved,
            counts.AfterDedup,
            counts.ExcludedKnown);
    }
}

public struct Diagnostics
{
    public IEnumerable<string> SourcesUsed { get; set; }
    public int QueriesExecuted { get; set; }
    public RankingMode RankingMode { get; set; }
    public IEnumerable<string> Warnings { get; set; }
    public Fallbacks Fallbacks { get; set; }

    public Diagnostics(IEnumerable<string> sourcesUsed,
        int queriesExecuted,
        RankingMode rankingMode,
        IEnumerable<string> warnings,
        Fallbacks fallbacks)
    {
        SourcesUsed = sourcesUsed;
        QueriesExecuted = queriesExecuted;
        RankingMode = rankingMode;
        Warnings = warnings;
        Fallbacks = fallbacks;
    }

    /// <summary>
    /// The braced initializers add every item to the message's repeated fields. A null sequence
    /// would throw there, so it is swapped for an empty one, and an empty Warnings list simply
    /// leaves the field empty.
    /// </summary>
    public Actions.Diagnostics ToProtobuf()
    {
        return new()
        {
            SourcesUsed = { SourcesUsed ?? Enumerable.Empty<string>() },
            QueriesExecuted = QueriesExecuted,
            RankingMode = (Actions.Diagnostics.Types.RankingMode)RankingMode,
            Warnings = { Warnings ?? Enumerable.Empty<string>() },
            Fallbacks = Fallbacks.ToProtobuf()
        };
    }

    /// <summary>
    /// Select(item =&gt; item) yields a lazy view, not a copy. The lists are read from the protobuf
    /// message each time they are enumerated, so later changes to that message show up here.
    /// </summary>
    public static Diagnostics FromProtobuf(Actions.Diagnostics diagnostics)
    {
        return new(diagnostics.SourcesUsed.Select(item => item),
            diagnostics.QueriesExecuted,
            (RankingMode)diagnostics.RankingMode,
            diagnostics.Warnings.Select(item => item),
            Fallbacks.FromProtobuf(diagnostics.Fallbacks));
    }
}

public struct ExistingReferences
{
    public bool IncludeAsContext { get; set; }
    public bool ExcludeKnownResults { get; set; }
    public IEnumerable<string> Metadata { get; set; }

    public ExistingReferences(bool includeAsContext, bool excludeKnownResults, IEnumerable<string> metadata)
    {
        IncludeAsContext = includeAsContext;
        ExcludeKnownResults = excludeKnownResults;
        Metadata = metadata;
    }

    public Actions.ExistingReferences ToProtobuf()
    {
        return new()
        {
            IncludeAsContext = IncludeAsContext,
            ExcludeKnownResults = ExcludeKnownResults,
            Metadata = { Metadata ?? Enumerable.Empty<string>() }
        };
    }

    /// <summary>
    /// Metadata is likewise a lazy projection over the message's repeated field, while the two
    /// flags are copied as they are.
    /// </summary>
    public static ExistingReferences FromProtobuf(Actions.ExistingReferences existingReferences)
    {
        return new(existingReferences.IncludeAsContext,
            existingReferences.ExcludeKnownResults,
            existingReferences.Metadata.Select(item => item));
    }
}
