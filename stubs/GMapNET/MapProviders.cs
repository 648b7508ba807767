// Stand-in for GMap.NET's map providers (namespace GMap.NET.MapProviders).
namespace GMap.NET.MapProviders
{
    /// <summary>
    /// A map tile source. The stand-in only names the source; it fetches nothing.
    /// </summary>
    public abstract class GMapProvider
    {
        /// <summary>The user agent sent with tile requests; one for every provider.</summary>
        public static string UserAgent { get; set; }

        /// <summary>The referer of the provider's tile requests; empty where the provider has none.</summary>
        public string RefererUrl { get; set; } = string.Empty;

        /// <summary>The provider's name.</summary>
        public abstract string Name { get; }

        /// <inheritdoc/>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>No map at all: the control shows only its empty background.</summary>
    public class EmptyProvider : GMapProvider
    {
        /// <inheritdoc/>
        public override string Name => "None";
    }

    /// <summary>The OpenStreetMap tiles.</summary>
    public class OpenStreetMapProvider : GMapProvider
    {
        /// <summary>Makes the provider with the OpenStreetMap site as referer.</summary>
        public OpenStreetMapProvider()
        {
            RefererUrl = "https://www.openstreetmap.org/";
        }

        /// <inheritdoc/>
        public override string Name => "OpenStreetMap";
    }

    /// <summary>The Bing map tiles, which need a client key.</summary>
    public class BingMapProvider : GMapProvider
    {
        /// <summary>The client key of the Bing maps account.</summary>
        public string ClientKey { get; set; }

        /// <inheritdoc/>
        public override string Name => "BingMap";
    }

    /// <summary>The HERE map tiles, which need an application id and code.</summary>
    public abstract class HereMapProviderBase : GMapProvider
    {
        /// <summary>The HERE application id.</summary>
        public string AppId { get; set; }

        /// <summary>The HERE application code.</summary>
        public string AppCode { get; set; }
    }

    /// <summary>The HERE street map.</summary>
    public class HereMapProvider : HereMapProviderBase
    {
        /// <inheritdoc/>
        public override string Name => "HereMap";
    }

    /// <summary>The HERE satellite map with streets.</summary>
    public class HereHybridMapProvider : HereMapProviderBase
    {
        /// <inheritdoc/>
        public override string Name => "HereHybridMap";
    }

    /// <summary>The HERE terrain map.</summary>
    public class HereTerrainMapProvider : HereMapProviderBase
    {
        /// <inheritdoc/>
        public override string Name => "HereTerrainMap";
    }

    /// <summary>The HERE satellite map.</summary>
    public class HereSatelliteMapProvider : HereMapProviderBase
    {
        /// <inheritdoc/>
        public override string Name => "HereSatelliteMap";
    }

    /// <summary>
    /// The one instance of each provider, shared by every map of the process.
    /// </summary>
    public static class GMapProviders
    {
        /// <summary>No map.</summary>
        public static readonly EmptyProvider EmptyProvider = new EmptyProvider();

        /// <summary>OpenStreetMap.</summary>
        public static readonly OpenStreetMapProvider OpenStreetMap = new OpenStreetMapProvider();

        /// <summary>Bing map.</summary>
        public static readonly BingMapProvider BingMap = new BingMapProvider();

        /// <summary>HERE street map.</summary>
        public static readonly HereMapProvider HereMap = new HereMapProvider();

        /// <summary>HERE hybrid map.</summary>
        public static readonly HereHybridMapProvider HereHybridMap = new HereHybridMapProvider();

        /// <summary>HERE terrain map.</summary>
        public static readonly HereTerrainMapProvider HereTerrainMap = new HereTerrainMapProvider();

        /// <summary>HERE satellite map.</summary>
        public static readonly HereSatelliteMapProvider HereSatelliteMap = new HereSatelliteMapProvider();
    }
}
