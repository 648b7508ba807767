using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Mapping;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.MappingViews;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace InteractivePreGeneratedViews
{
    /// <summary>
    /// Lets a context use mapping views kept by a <see cref="ViewCacheFactoryBase"/> instead of
    /// generating them on every start. The factory is set on the metadata workspace, which Entity
    /// Framework keeps for the context type, so one throwaway context is enough.
    /// </summary>
    public static class InteractiveViews
    {
        public static void SetViewCacheFactory(this DbContext context, DbMappingViewCacheFactory viewCacheFactory)
        {
            if (context == null) throw new ArgumentNullException(nameof(context));
            if (viewCacheFactory == null) throw new ArgumentNullException(nameof(viewCacheFactory));

            var objectContext = ((IObjectContextAdapter) context).ObjectContext;
            var mappingCollection = (StorageMappingItemCollection) objectContext.MetadataWorkspace.GetItemCollection(DataSpace.CSSpace);

            if (viewCacheFactory is ViewCacheFactoryBase cachingFactory)
                cachingFactory.MappingCollection = mappingCollection;

            mappingCollection.MappingViewCacheFactory = viewCacheFactory;
        }
    }

    /// <summary>
    /// Hands out the views that <see cref="LoadViews"/> finds for the current mapping; where there
    /// are none (or they were made for another mapping), it generates them and hands them to
    /// <see cref="SaveViews"/>.
    /// </summary>
    public abstract class ViewCacheFactoryBase : DbMappingViewCacheFactory
    {
        internal StorageMappingItemCollection MappingCollection { get; set; }

        public override DbMappingViewCache Create(string conceptualModelContainerName, string storeModelContainerName)
        {
            var mappingCollection = MappingCollection
                ?? throw new InvalidOperationException("The factory is not set on a context.");

            var hash = mappingCollection.ComputeMappingHashValue(conceptualModelContainerName, storeModelContainerName);
            var views = LoadViews(conceptualModelContainerName, storeModelContainerName);

            if (views == null || views.Hash != hash)
            {
                var errors = new List<EdmSchemaError>();
                var generated = mappingCollection.GenerateViews(conceptualModelContainerName, storeModelContainerName, errors);
                if (errors.Any(e => e.Severity == EdmSchemaErrorSeverity.Error))
                    throw new InvalidOperationException(string.Join(Environment.NewLine, errors.Select(e => e.Message)));

                views = new StoredViews(hash, generated.ToDictionary(kv => GetExtentKey(kv.Key), kv => kv.Value.EntitySql, StringComparer.Ordinal));
                SaveViews(conceptualModelContainerName, storeModelContainerName, views);
            }

            return new CachedViews(views);
        }

        /// <summary>
        /// The views kept for the two containers, or null where none are kept.
        /// </summary>
        protected abstract StoredViews LoadViews(string conceptualModelContainerName, string storeModelContainerName);

        /// <summary>
        /// Keeps <paramref name="views"/> for the two containers.
        /// </summary>
        protected abstract void SaveViews(string conceptualModelContainerName, string storeModelContainerName, StoredViews views);

        internal static string GetExtentKey(EntitySetBase extent) => extent.EntityContainer.Name + "." + extent.Name;

        /// <summary>
        /// The mapping hash the views were made for and the view (Entity SQL) of each extent.
        /// </summary>
        protected sealed class StoredViews
        {
            public StoredViews(string hash, IDictionary<string, string> views)
            {
                Hash = hash;
                Views = views;
            }

            public string Hash { get; }
            public IDictionary<string, string> Views { get; }
        }

        private sealed class CachedViews : DbMappingViewCache
        {
            private readonly StoredViews Views;

            public CachedViews(StoredViews views)
            {
                Views = views;
            }

            public override string MappingHashValue => Views.Hash;

            public override DbMappingView GetView(EntitySetBase extent)
            {
                if (extent == null) throw new ArgumentNullException(nameof(extent));
                return Views.Views.TryGetValue(GetExtentKey(extent), out var entitySql) ? new DbMappingView(entitySql) : null;
            }
        }
    }

    /// <summary>
    /// Keeps the views in an XML file.
    /// </summary>
    public class FileViewCacheFactory : ViewCacheFactoryBase
    {
        private readonly string Path;

        public FileViewCacheFactory(string path)
        {
            if (string.IsNullOrEmpty(path)) throw new ArgumentNullException(nameof(path));
            Path = path;
        }

        protected override StoredViews LoadViews(string conceptualModelContainerName, string storeModelContainerName)
        {
            if (!File.Exists(Path))
                return null;

            try
            {
                var root = XDocument.Load(Path).Root;
                if (root == null
                    || (string) root.Attribute("conceptual") != conceptualModelContainerName
                    || (string) root.Attribute("store") != storeModelContainerName)
                    return null;

                var views = root.Elements("view").ToDictionary(v => (string) v.Attribute("extent"), v => v.Value, StringComparer.Ordinal);
                return new StoredViews((string) root.Attribute("hash"), views);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is System.Xml.XmlException || e is ArgumentException)
            {
                // An unreadable file is treated as absent: the views are generated and written anew.
                return null;
            }
        }

        protected override void SaveViews(string conceptualModelContainerName, string storeModelContainerName, StoredViews views)
        {
            var document = new XDocument(new XElement("views",
                new XAttribute("conceptual", conceptualModelContainerName),
                new XAttribute("store", storeModelContainerName),
                new XAttribute("hash", views.Hash),
                views.Views.Select(v => new XElement("view", new XAttribute("extent", v.Key), v.Value))));

            try
            {
                document.Save(Path);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                // Views that cannot be kept are generated again on the next start.
            }
        }
    }
}
