/*
 * Opens a project bundle for reading or creates one for writing, and controls when its content
 * provider and model XML reader are released. Reading parses the model into Info and records
 * failures in Integrity instead of throwing. Creating prepares the provider's model resources and
 * a model entry. A created bundle is released only by ConsolidateAfterWorkHasBeenDone (aborted
 * false) or Abort (aborted true), because Dispose releases only bundles opened for reading.
 */
using System;
using System.IO;
using System.Xml.Schema;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Product;
using NLog;

namespace RENVETIX.ElsaTia.ProjectTransfer.BundleManagement
{
    public class ProjectBundle : IDisposable
    {
        private readonly Logger Log = LogManager.GetCurrentClassLogger();
        public ContentMapper ContentMapper { get; private set; }

        public ProjectBundleSpecification Specification { get; }
        public ContentProvider ContentProvider { get; }

        public ProjectBundleInfo Info { get; private set; }
        public BundleIntegrity Integrity { get; private set; }
        public bool IsValid { get => Integrity == BundleIntegrity.Ok; }

        private bool Aborted;
        internal readonly bool OpenedForCreate;
        private RENVETIXXmlReader XmlReader;
        private bool Disposed;
        public string ExternalContentPath
        {
            get => ContentProvider.ExternalContentPath;
            set
            {
                if (ContentProvider.SetExternalContentPath(value))
                {
                    OnExternalContentProviderChanged();
                }
            }
        }

        /// <summary>
        /// Info exists from the start only for a created bundle; a read bundle gets it from the
        /// parsed model later.
        /// </summary>
        private ProjectBundle(ProjectBundleSpecification specification, FileInfo file, bool openedForCreate)
        {
            Contract.RequiresNotNull(specification, nameof(specification));

            Specification = specification;
            OpenedForCreate = openedForCreate;
            if (OpenedForCreate)
            {
                Info = new ProjectBundleInfo(Specification);
            }

            ContentProvider = Specification.GetContentProvider(file, openedForCreate);
            ContentMapper = new ContentMapper(this);
        }

        public ProjectBundle(ProjectBundleSpecification specification, FileInfo file, Func<Version, XmlSchema> retrieveSchemaFunction = null)
            : this(specification, file, false)
        {
            // Schema validation is requested only when no schema retrieval function is given.
            if (!InitializeModelXMLReader(retrieveSchemaFunction == null))
            {
                // bundle damaged...
                return;
            }
            
            var integrity = Integrity;
            // GetInfo may lower the integrity through the ref parameter, and the value is copied
            // back because C# properties cannot be passed by ref.
            Info = Specification.GetInfo(XmlReader, ref integrity, retrieveSchemaFunction);
            Integrity = integrity;

            if (!IsValid)
            {
                return;
            }
            ContentMapper.ValidateChildsAndAttachments();
        }

        public ProjectBundle(ProjectBundleSpecification specification, ProductInfo productInfo, string bundleFilePath)
            : this(specification, new FileInfo(bundleFilePath), true)
        {
            Info.ProductInfo = productInfo;

            // On failure the bundle takes the provider's integrity, for example InvalidArchive
            // when the archive could not be opened, and no model entry is created.
            if (!ContentProvider.PrepareBundleModelResources())
            {
                Integrity = ContentProvider.Integrity;
                return;
            }

            ContentMapper.CreateModelEntry();
        }

        public bool CheckBundleAccess()
        {
            if (ContentProvider == null)
            {
                return false;
            }

            // An initialized provider is reused; the mapper's entry caches are filled only after a
            // successful initialization here.
            if (ContentProvider.Initialized)
            {
                // it's OK may use current access...
                return true;
            }

            try
            {
                if (!ContentProvider.Initialize())
                {
                    return false;
                }

                ContentMapper.CacheEntries();
            }
            catch (Exception e)
            {
                // Any exception marks the archive invalid and aborts, so the provider is released
                // with aborted set.
                Log.Warn(e, "Failed to open zip archive {0}".NlsNeutral(), ContentProvider?.MainFileSystemPath ?? "[N/A]".NlsNeutral());
                Integrity = BundleIntegrity.InvalidArchive;
                Abort();
                return false;
            }

            return true;
        }

        public Stream GetModelStream()
        {
            if (!CheckBundleAccess())
            {
                return null;
            }

            return ContentMapper.ModelEntry?.OpenContentStream();
        }

        /// <summary>
        /// Needs a bundle opened for reading whose model was parsed; otherwise XmlReader is null.
        /// </summary>
        public void WithXmlModelRootElementDo(Action<SSDXElement> action)
        {
            Contract.RequiresNotNull(action, nameof(action));
            action(XmlReader.RootElement);
        }

        private bool InitializeModelXMLReader(bool validateSchema)
        {
            var stream = GetModelStream();
            // Checked after GetModelStream because CheckBundleAccess may have set InvalidArchive;
            // an Initialize that returns false without throwing leaves Integrity at Ok and is
            // recorded as MissingModel below.
            if (Integrity != BundleIntegrity.Ok)
            {
                return false;
            }

            if (stream == null)
            {
                Integrity = BundleIntegrity.MissingModel;
                return false;
            }

            try
            {
                XmlReader = new RENVETIXXmlReader(stream, validateSchema);
            }
            catch (System.Xml.XmlException)
            {
                // The stream is disposed here only on failure; on success it is passed to the
                // reader and not disposed by this method.
                stream.Dispose();
                Integrity = BundleIntegrity.CorruptModel;
                return false;
            }

            return true;
        }

        private void ReleaseModelXMLReader()
        {
            if (XmlReader == null)
            {
                return;
            }

            // The field is cleared before disposal, so repeated releases do nothing.
            var refXml = XmlReader;
            XmlReader = null;

            refXml.Dispose();
        }

        public void Abort()
        {
            Aborted = true;
            ReleaseResources();
        }

        public void ConsolidateAfterWorkHasBeenDone()
        {
            Aborted = false;
            ReleaseResources();
        }

        private void ReleaseResources()
        {
            // release in 'reverse order of creation'
            ContentMapper?.ResetEntryCaches();
            ReleaseModelXMLReader();
            // The provider gets the Aborted flag, which decides whether written content is kept or
            // discarded.
            ContentProvider?.ReleaseResources(Aborted);
        }

        ~ProjectBundle()
        {
            // clean-up may be done, worst case this is done by GC during object finalization...
            Dispose(false);
        }

        void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                Disposed = true;
                // Created bundles skip the release here; the finalizer path, with disposing false,
                // releases nothing at all.
                if (disposing && !OpenedForCreate)
                {
                    ReleaseResources();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // We must suppress finalization of GC
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Lets the content mapper react once SetExternalContentPath has swapped the folder
        /// provider.
        /// </summary>
        private void OnExternalContentProviderChanged()
        {
            ContentMapper.OnExternalContentProviderChanged();
        }
    }
} // namespace BundleManagement
