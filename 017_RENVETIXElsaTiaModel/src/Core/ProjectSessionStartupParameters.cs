/*
 * Carries the optional progress client and startup timer for opening a project, and splits one
 * outer progress bar into consecutive slices for the loading phases. Each Get method wraps
 * WorkClient in a DifferentialWorkClient. That wrapper first moves the outer bar to its slice
 * start on a 0..1 range, then maps inner progress into the slice: repository loading covers 0 to
 * 0.6, integrity check 0.6 to 0.8, library migration 0.8 to 0.95 and auto-fix 0.95 to 1.0. Calling
 * them in that order keeps the outer bar rising, and a null WorkClient is replaced by a
 * NullWorkClient so every phase can report progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.Core.Diagnostics;

namespace RENVETIX.ElsaTia.Model.Core
{
    public struct ProjectSessionStartupParameters
    {
        /// <summary>
        /// The chained this() call zero-initializes the struct so the auto-properties can be
        /// assigned; whatever is not passed stays null.
        /// </summary>
        public ProjectSessionStartupParameters(IWorkClient workClient)
            : this()
        {
            WorkClient = workClient;
        }

        public ProjectSessionStartupParameters(ISessionStartupTimer startupTimer)
            : this()
        {
            StartupTimer = startupTimer;
        }

        public ProjectSessionStartupParameters(IWorkClient workClient, ISessionStartupTimer startupTimer)
            : this()
        {
            WorkClient = workClient;
            StartupTimer = startupTimer;
        }

        /// <summary>
        /// Diagnostics to measure time of project loading
        /// </summary>
        public ISessionStartupTimer StartupTimer { get; set; }

        /// <summary>
        /// Client to display status and progress during project loading
        /// </summary>
        public IWorkClient WorkClient { get; set; }

        /// <summary>
        /// True only when a WorkClient was supplied; the startup timer plays no part.
        /// </summary>
        public bool InAsyncContext
        {
            get { return WorkClient != null; }
        }

        internal IObjectRepositoryLoadDiagnostics GetObjectRepositoryLoadDiagnostics()
        {
            // Loading gets the first 60% of the outer bar, and the diagnostics object reports
            // through a wrapper that is never null even when WorkClient is.
            return new ObjectRepositoryLoadDiagnostics(DifferentialWorkClient.Create(WorkClient, 0, 0.6));
        }


        public IWorkClient GetWorkClientForCheckIntegrity()
        {
            return DifferentialWorkClient.Create(WorkClient, 0.6, 0.2);
        }

        public IWorkClient GetWorkClientForMigrateProjectLibrary()
        {
            // Migration takes 0.8 to 0.95, leaving the last 0.05 for the auto-fix phase.
            return DifferentialWorkClient.Create(WorkClient, 0.8, 0.15);
        }

        public IWorkClient GetWorkClientForAutoFixProjectIntegrity()
        {
            return DifferentialWorkClient.Create(WorkClient, 0.95, 0.05);
        }

        /// <summary>
        /// Turns repository load callbacks into status text and weighted progress steps. It aborts
        /// the load with LoadAbortException once the client reports cancellation, and CheckAbort
        /// runs first in every callback, before any progress is written.
        /// </summary>
        private class ObjectRepositoryLoadDiagnostics : IObjectRepositoryLoadDiagnostics
        {
            /// <summary>
            /// Relative cost of each step; every cache is expected to report both LoadingObjects
            /// and LoadingCachedCollections, so it counts 5 + 1.
            /// </summary>
            private const int OPEN_DB_WEIGHT = 10;
            private const int LOAD_CACHE_WEIGHT = 5;
            private const int LOAD_RELATION_WEIGHT = 2;
            private const int LOAD_COLLECTION_WEIGHT = 1;

            private readonly IWorkClient WorkClient;

            public ObjectRepositoryLoadDiagnostics(IWorkClient workClient)
            {
                WorkClient = workClient;
            }

            public void Start(ICollection<ObjectCache> objectCaches, IReadOnlyCollection<IOneToManyRelationDefinition> oneToManyCollections, IReadOnlyCollection<IManyToManyRelationDefinition> manyToManyCollections)
            {
                CheckAbort();
                // Example: 3 caches, 2 one-to-many and 1 many-to-many relations give 10 + 3 * 6 +
                // 3 * 2 = 34; after OpeningDatabase the value is 10, which the wrapper maps to 0.6
                // * 10 / 34, about 0.18, on the outer bar.
                var maximumValue = OPEN_DB_WEIGHT
                    + objectCaches.Count * (LOAD_CACHE_WEIGHT + LOAD_COLLECTION_WEIGHT)
                    + (oneToManyCollections.Count + manyToManyCollections.Count) * LOAD_RELATION_WEIGHT;
                WorkClient.SetProgress(0, maximumValue, 0);
            }

            public void OpeningDatabase()
            {
                CheckAbort();
                WorkClient.StatusText = (UiString)"Opening Project...".NlsNeutral();
                // Progress accumulates by reading back the current value, so the total reaches the
                // maximum set in Start only when each callback fires the expected number of times.
                WorkClient.SetProgress(WorkClient.ProgressValue + OPEN_DB_WEIGHT);
            }

            public void LoadingObjects(ObjectCache cache)
            {
                CheckAbort();
                WorkClient.StatusText = (UiString)String.Format("Loading {0}...".NlsNeutral(), NameResolver.GetName(cache.ObjectType));
                WorkClient.SetProgress(WorkClient.ProgressValue + LOAD_CACHE_WEIGHT);
            }

            public void LoadingRelation(IOneToManyRelationDefinition relation)
            {
                CheckAbort();
                WorkClient.StatusText = (UiString)"Loading Relations...".NlsNeutral();
                WorkClient.SetProgress(WorkClient.ProgressValue + LOAD_RELATION_WEIGHT);
            }

            public void LoadingRelation(IManyToManyRelationDefinition relation)
            {
                CheckAbort();
                WorkClient.StatusText = (UiString)"Loading Relations...".NlsNeutral();
                WorkClient.SetProgress(WorkClient.ProgressValue + LOAD_RELATION_WEIGHT);
            }

            public void LoadingCachedCollections(ObjectCache cache)
            {
                CheckAbort();
                WorkClient.StatusText = (UiString)"Loading Collections...".NlsNeutral();
                WorkClient.SetProgress(WorkClient.ProgressValue + LOAD_COLLECTION_WEIGHT);
            }

            public void Completed()
            {
                CheckAbort();
            }

            private void CheckAbort()
            {
                if (WorkClient.IsCanceled)
                {
                    throw new LoadAbortException();
                }
            }
        }

        /// <summary>
        /// Forwards status, visibility and cancel properties to the outer client unchanged but
        /// rescales progress into a sub-range of it.
        /// </summary>
        private class DifferentialWorkClient : IWorkClient
        {
            /// <summary>
            /// Sets the outer range to 0..1 with its value at start before constructing, so the
            /// constructor captures the outer value and range as they are after that call.
            /// </summary>
            public static DifferentialWorkClient Create(IWorkClient outerClient, double start, double difference)
            {
                if (outerClient != null)
                {
                    outerClient.IsProgressVisible = true;
                    outerClient.SetProgress(0, 1, start);
                }

                return new DifferentialWorkClient(outerClient, difference);
            }

            public DifferentialWorkClient(IWorkClient outerClient, double difference)
            {
                // With no outer client, a NullWorkClient takes its place and start and total come
                // from its values instead.
                OuterClient = outerClient ?? new NullWorkClient();
                OuterClientStart = OuterClient.ProgressValue;
                // Outer span times the share; for example, range 0..1 with difference 0.2 gives a
                // total of 0.2.
                OuterClientTotal = (OuterClient.ProgressMaximum - OuterClient.ProgressMinimum) * difference;
            }

            private readonly IWorkClient OuterClient;
            private double OuterClientStart;
            private double OuterClientTotal;

            public UiString StatusText
            {
                get { return OuterClient.StatusText; }
                set { OuterClient.StatusText = value; }
            }

            public bool IsCancelable
            {
                get { return OuterClient.IsCancelable; }
            }

            public bool IsCancelEnabled
            {
                get { return OuterClient.IsCancelEnabled; }
                set { OuterClient.IsCancelEnabled = value; }
            }

            public bool IsCanceled
            {
                get { return OuterClient.IsCanceled; }
            }

            public bool IsProgressVisible
            {
                get { return OuterClient.IsProgressVisible; }
                set { OuterClient.IsProgressVisible = value; }
            }

            public bool WorkSilently
            {
                get { return OuterClient.WorkSilently; }
            }

            /// <summary>
            /// Maps value / (max - min) onto the slice; with min 0 as Start sets it, value 17 of 34
            /// in the 0.6 loading slice becomes 0 + 0.6 * 0.5 = 0.3.
            /// </summary>
            public bool SetProgress(double value)
            {
                lock (this)
                {
                    // The inner value is kept even when the call then returns false, so the load
                    // diagnostics keep accumulating from it.
                    this.ProgressValue = value;

                    var length = this.ProgressMaximum - this.ProgressMinimum;
                    // An empty or inverted range returns false, which is also the case before any
                    // range is set.
                    if (length <= 0)
                    {
                        return false; // avoid division by zero
                    }

                    double outerClientValue = this.OuterClientTotal * (value / length);
                    if (this.OuterClientStart + outerClientValue < OuterClient.ProgressValue)
                    {
                        return false; // only forward increased values
                    }

                    return OuterClient.SetProgress(this.OuterClientStart + outerClientValue);
                }
            }

            /// <summary>
            /// Locking here and again in the single-value overload works because the monitor is
            /// re-entrant on the same thread.
            /// </summary>
            public bool SetProgress(double minimumValue, double maximumValue, double currentValue)
            {
                lock (this)
                {
                    this.ProgressMinimum = minimumValue;
                    this.ProgressMaximum = maximumValue;
                    return SetProgress(currentValue);
                }
            }

            /// <summary>
            /// Inner range and value start at 0 until a SetProgress call sets them.
            /// </summary>
            public double ProgressMinimum { get; private set; }

            public double ProgressMaximum { get; private set; }

            public double ProgressValue { get; private set; }
        }
    }
}
