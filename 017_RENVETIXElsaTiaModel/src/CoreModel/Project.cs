/*
 * Gives a Project its behaviour on top of the stored state: adding and finding owned items,
 * numbering documents, caching project-wide maxima, building filters and query collections, and
 * integrity checks. The maxima are kept in int fields where -1 means not computed; each getter
 * computes on demand, and the Record...Modification methods reset them and raise PropertyChanged
 * so the next read recomputes. Most Add methods set the item's Project, and for documents, memos,
 * network views and tags a default folder, before putting the item into its backing set. Filters
 * exist only after InitializeFilters, and the Filtered properties and AnalyzeCooccurringTags read
 * them. The IQueryContext members build lazily cached QueryCollections over the owned sets and
 * register change tests that match those sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Internal;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Cooccurrence;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
    [InternalDoNotObfuscate]
    public partial class Project : Entity, IQueryContext<Document>, IQueryContext<Tag>, IQueryContext<Memo>, IQueryContext<Quotation>, IQueryContext<NetworkView>
    {
        #region Garbage

        /// <summary>
        /// Lazily built query collection over the quotations in the layers of the project's
        /// documents and memos; created on the first read of AllQueryElements and then reused.
        /// </summary>
        private QueryCollection<Quotation> QuotationCache;

        /// <summary>
        /// Created by IQueryContext&lt;Tag&gt;.AllQueryElements on first read, from a delegate that
        /// returns Tags.
        /// </summary>
        private QueryCollection<Tag> TagCache;

        /// <summary>
        /// Created on first read of the memo query elements, from a delegate that returns Memos.
        /// </summary>
        private QueryCollection<Memo> MemoCache;

        /// <summary>
        /// Created on first read of the document query elements, from a delegate that returns
        /// Documents.
        /// </summary>
        private QueryCollection<Document> DocumentCache;

        /// <summary>
        /// Created on first read of the network view query elements, from a delegate that returns
        /// NetworkViews.
        /// </summary>
        private QueryCollection<NetworkView> NetworkViewCache;

        #endregion Garbage

        /// <summary>
        /// A [Flags] enum: values combine with |, and several names are aliases of one bit, so
        /// setting or testing any alias affects that single bit. When a value is turned into text,
        /// any of its aliases may be the name shown.
        /// </summary>
        [Flags]
        [InternalDoNotObfuscate]
        public enum ProjectFlagsEnum
        {
            /// <summary>
            /// None is 0, so (flags &amp; X) == None means bit X is clear.
            /// </summary>
            None = 0,

            /// <summary>
            /// Bit 0x1, the bit every intercoder alias below maps to;
            /// InitializeProjectFlagsForNewProject leaves it clear for new projects.
            /// </summary>
            AllowMultipleCodingsPerQuotationForTheSameCode = 0x1,

            /// <summary>
            /// Bits 0x10 through 0x200 below are each a separate bit, and AllFixes unites all six.
            /// </summary>
            Fix7016 = 0x10,

            Fix7016WordLists = 0x20,

            Fix13717BrokenAText3Images = 0x40,

            Fix13787FallbackOwnerIssue = 0x80,

            FixQuotationLocationDuplicates = 0x100,

            FixMemoTypeDuplicates = 0x200,

            /// <summary>
            /// Names callers use for an intercoder reliability project, in which several coders may
            /// code one quotation with the same code.
            /// </summary>
            IntercoderReliability = AllowMultipleCodingsPerQuotationForTheSameCode,
            IcrProject = AllowMultipleCodingsPerQuotationForTheSameCode,
            ForeInterCoderReliability = AllowMultipleCodingsPerQuotationForTheSameCode,
            SharedQuotationExcerpts = AllowMultipleCodingsPerQuotationForTheSameCode,

            /// <summary>
            /// Names the migration services use for the fix each of them records as done.
            /// </summary>
            ResetAsPublic = Fix13787FallbackOwnerIssue,
            JustCreatedBackupLocationDuplicatesBeingCleanedUp = FixQuotationLocationDuplicates,
            JustCreatedMemoTypesUnfied = FixMemoTypeDuplicates,
            ImageReferencesAreFixedFlag = Fix13717BrokenAText3Images,
            ValidatedPDFIllegalCharacters = Fix7016,
            ValidatedPDFWordlistIllegalCharacters = Fix7016WordLists,

            /// <summary>
            /// More names callers use for the intercoder reliability project (several codings of one
            /// quotation with the same code allowed, as a transfer bundle records it; the PDF printing calls it team mode).
            /// </summary>
            is_intercoderMode = AllowMultipleCodingsPerQuotationForTheSameCode,
            AllowDuplicateCodings = AllowMultipleCodingsPerQuotationForTheSameCode,
            AllowDuplicateNaming = AllowMultipleCodingsPerQuotationForTheSameCode,
            TeamMode = AllowMultipleCodingsPerQuotationForTheSameCode,

            /// <summary>
            /// Flags that callers name without saying which of the above they are; each has a bit of
            /// its own.
            /// </summary>
            UnleashVotingIndicator_Experimental = 0x400,
            /// <summary>
            /// Each of these takes its own bit from 0x400 to 0x10000, so none overlaps the bits
            /// above or AllFixes.
            /// </summary>
            UnleashAbsence = 0x800,
            ProjectWideWorkingSetExperimental = 0x1000,
            PandoraBox_Experimental = 0x2000,
            CalculatedSmartCodes = 0x4000,
            IsAtlasProject = 0x8000,
            MediaPortal = 0x10000,

            /// <summary>
            /// The name the codes manager gives the flag under which codes are not duplicated.
            /// </summary>
            ReadOnly = IsAtlasProject,

            /// <summary>
            /// Union of the six bits 0x10|0x20|0x40|0x80|0x100|0x200 = 0x3F0; it contains none of
            /// the intercoder or later bits.
            /// </summary>
            AllFixes = Fix7016 | Fix7016WordLists | Fix13717BrokenAText3Images | Fix13787FallbackOwnerIssue
                | FixQuotationLocationDuplicates | FixMemoTypeDuplicates
        }

        /// <summary>
        /// For backward compatibility
        /// </summary>
        private readonly CachedCollection<Tag> _RootCodes;

        /// <summary>
        /// Set to local DateTime.Now whenever an instance is constructed, the materialization
        /// constructor included, and not mapped, so a loaded project shows its load time until
        /// something assigns it.
        /// </summary>
        [NotMapped]
        public DateTime ArchiveTimeStamp { get; set; } = DateTime.Now;
        /// <summary>
        /// Caches for the eight fixed relation types, filled on the first successful read of the
        /// matching property; null means not yet found.
        /// </summary>
        private RelationType _MemoDocumentRelationType;
        private RelationType _MemoCodeRelationType;
        private RelationType _CodeQuotationRelationType;
        private RelationType _MemoMemoRelationType;
        private RelationType _MemoQuotationRelationType;
        private RelationType _MemoGroupRelationType;
        private RelationType _MemoNetworkRelationType;
        private RelationType _CodeDocumentRelationType;
        /// <summary>
        /// Sets the list's Project first, then adds it to WordLists; the argument is checked with
        /// Contract.RequiresNotNull before either step.
        /// </summary>
        public void AddWordList(WordList wordList)
        {
            Contract.RequiresNotNull<WordList>(wordList, nameof(wordList));
            wordList.Project = this;
            WordLists.Add(wordList);
        }
        /// <summary>
        /// Codes without a parent, served from the cached collection that LoadCachedCollections
        /// fills and that AddTag, AddedRootCode and RemovedRootCode maintain.
        /// </summary>
        public IReadOnlyModelSet<Tag> RootCodes
        {
            get { return _RootCodes; }
        }

        #region Statistical values

        // Cached *Max instances

        internal int _MaxDocumentGroundingCount = -1;

        /// <summary>
        /// These caches start at -1, meaning not computed; every Compute method starts from 0 and
        /// only takes maxima, so a computed value is never -1 and the sentinel cannot collide with
        /// a real result.
        /// </summary>
        internal int _MaxQuotationDensityCount = -1;

        internal int _MaxTagDensityCount = -1;

        internal int _MaxTagGroundingCount = -1;

        internal int _MaxMemoDensityCount = -1;

        internal int _MaxMemoGroundingCount = -1;

        internal int _MaxMemoQuotationsCount = -1;

        /// <summary>
        /// Computes on the first read after a reset and then returns the cached value; it changes
        /// only when RecordDocumentGroundingModification or RecordFrequencyModification resets it.
        /// </summary>
        public int MaxDocumentGroundingCount
        {
            get
            {
                if (this._MaxDocumentGroundingCount == -1)
                {
                    this.ComputeMaxDocumentGroundingCount();
                }
                return this._MaxDocumentGroundingCount;
            }
        }

        #region Grounding

        /// <summary>
        /// Takes the largest Grounding among the project's documents and the folders directly
        /// inside DocumentFolder. Example: documents with grounding 3 and 7 and a subfolder with 9
        /// give 9; no documents and no folder give 0.
        /// </summary>
        private void ComputeMaxDocumentGroundingCount()
        {
            // The appended 0 keeps Max from throwing on an empty sequence and sets the floor of
            // the result.
            int groundingCount = this.Documents.Select(doc => doc.Grounding)
                .Concat(new[] { 0 }).Max();

            if (this.DocumentFolder != null)
            {
                // Only direct entries are checked, with non-folder entries skipped by the as-cast;
                // folders nested deeper are not visited, unlike the tag and memo walks.
                foreach (Entity entity in this.DocumentFolder.Entries)
                {
                    Folder folder = entity as Folder;
                    if (folder != null)
                    {
                        groundingCount = Math.Max(groundingCount, folder.Grounding);
                    }
                }
            }

            this._MaxDocumentGroundingCount = groundingCount;
        }

        /// <summary>
        /// Clears the cache and raises PropertyChanged with the property's name, so bound readers
        /// fetch MaxDocumentGroundingCount again and the getter recomputes.
        /// </summary>
        internal void RecordDocumentGroundingModification()
        {
            this._MaxDocumentGroundingCount = -1;
            this.RaisePropertyChanged("MaxDocumentGroundingCount");
        }

        #endregion Grounding

        public int MaxQuotationDensityCount
        {
            get
            {
                if (this._MaxQuotationDensityCount == -1)
                {
                    this.ComputeMaxQuotationDensityCount();
                }
                return this._MaxQuotationDensityCount;
            }
        }

        #region Density

        /// <summary>
        /// Scans the quotation query collection, which unions quotations from the layers of the
        /// project's documents and memos, and keeps the largest Density, or 0 when there are none.
        /// </summary>
        private void ComputeMaxQuotationDensityCount()
        {
            // The cast resolves to the public AllQueryElements property, which implements
            // IQueryContext<Quotation> implicitly.
            int quotationDensityCount = ((IQueryContext<Quotation>)this).AllQueryElements.Select(quotation => quotation.Density)
                .Concat(new[] { 0 }).Max();

            this._MaxQuotationDensityCount = quotationDensityCount;
        }
        /// <summary>
        /// Only clears the cache, raising no PropertyChanged; RecordQuotationDensityModification
        /// adds the notification.
        /// </summary>
        public void ResetMaxQuotationDensityCountCount()
        {
            this._MaxQuotationDensityCount = -1;
        }
        internal void RecordQuotationDensityModification()
        {
            this.ResetMaxQuotationDensityCountCount();
            this.RaisePropertyChanged("MaxQuotationDensityCount");
        }

        #endregion Density

        /// <summary>
        /// Shares one computation with MaxTagGroundingCount: a read of either after a reset fills
        /// both caches.
        /// </summary>
        public int MaxTagDensityCount
        {
            get
            {
                if (this._MaxTagDensityCount == -1)
                {
                    this.ComputeMaxTagCounts();
                }
                return this._MaxTagDensityCount;
            }
        }

        public int MaxTagGroundingCount
        {
            get
            {
                if (this._MaxTagGroundingCount == -1)
                {
                    this.ComputeMaxTagCounts();
                }
                return this._MaxTagGroundingCount;
            }
        }

        /// <summary>
        /// Takes the largest Grounding and Density over the project's tags and over the folders
        /// below TagFolder at any depth; TagFolder's own values are not read, only those of folders
        /// inside it. Example: tags with densities 2 and 5 and a nested folder with density 8 give
        /// 8.
        /// </summary>
        private void ComputeMaxTagCounts()
        {
            int groundingCount = 0;
            int densityCount = 0;

            // Both maxima are taken in one pass over Tags.
            foreach (Tag tag in this.Tags)
            {
                groundingCount = Math.Max(groundingCount, tag.Grounding);
                densityCount = Math.Max(densityCount, tag.Density);
            }

            if (this.TagFolder != null)
            {
                foreach (Entity entity in this.TagFolder.Entries)
                {
                    Folder folder = entity as Folder;
                    if (folder != null)
                    {
                        this.ComputeMaxTagCountsFromFolder(folder, ref groundingCount, ref densityCount);
                    }
                }
            }

            this._MaxTagGroundingCount = groundingCount;
            this._MaxTagDensityCount = densityCount;
        }
        /// <summary>
        /// Recursive walk that folds a folder's Grounding and Density into the running maxima and
        /// then descends into child folders; the ref parameters carry the maxima through the whole
        /// tree.
        /// </summary>
        private void ComputeMaxTagCountsFromFolder(Folder folder, ref int groundingCount, ref int densityCount)
        {
            // A null folder leaves the maxima unchanged.
            if (folder == null)
            {
                return;
            }

            groundingCount = Math.Max(groundingCount, folder.Grounding);
            densityCount = Math.Max(densityCount, folder.Density);

            foreach (Entity entity in folder.Entries)
            {
                Folder childFolder = entity as Folder;
                if (childFolder != null)
                {
                    this.ComputeMaxTagCountsFromFolder(childFolder, ref groundingCount, ref densityCount);
                }
            }
        }
        /// <summary>
        /// Clears both tag caches without notifying; RecordTagFrequencyModification also raises
        /// PropertyChanged for both names.
        /// </summary>
        public void ResetMaxTagFrequencyValues()
        {
            this._MaxTagGroundingCount = -1;
            this._MaxTagDensityCount = -1;
        }
        public void RecordTagFrequencyModification()
        {
            this.ResetMaxTagFrequencyValues();
            this.RaisePropertyChanged("MaxTagDensityCount");
            this.RaisePropertyChanged("MaxTagGroundingCount");
        }

        /// <summary>
        /// The three memo maxima share ComputeMaxMemoCounts, so reading any one of them after a
        /// reset fills all three.
        /// </summary>
        public int MaxMemoDensityCount
        {
            get
            {
                if (this._MaxMemoDensityCount == -1)
                {
                    this.ComputeMaxMemoCounts();
                }
                return this._MaxMemoDensityCount;
            }
        }

        public int MaxMemoGroundingCount
        {
            get
            {
                if (this._MaxMemoGroundingCount == -1)
                {
                    this.ComputeMaxMemoCounts();
                }
                return this._MaxMemoGroundingCount;
            }
        }

        public int MaxMemoQuotationsCount
        {
            get
            {
                if (this._MaxMemoQuotationsCount == -1)
                {
                    this.ComputeMaxMemoCounts();
                }
                return this._MaxMemoQuotationsCount;
            }
        }

        /// <summary>
        /// Takes the maxima of Grounding, Density and QuotationsCount over the project's memos,
        /// then over the folders below MemoFolder at any depth; for a folder the quotation figure
        /// is the total over its whole subtree, not one memo's count.
        /// </summary>
        private void ComputeMaxMemoCounts()
        {
            int groundingCount = 0;
            int desityCount = 0;
            int quotationsCount = 0;

            foreach (Memo memo in this.Memos)
            {
                groundingCount = Math.Max(groundingCount, memo.Grounding);
                desityCount = Math.Max(desityCount, memo.Density);
                quotationsCount = Math.Max(quotationsCount, memo.QuotationsCount);
            }

            // MemoFolder itself is not measured; only the folders inside it go into the recursive
            // walk.
            if (this.MemoFolder != null)
            {
                foreach (Entity entity in this.MemoFolder.Entries)
                {
                    Folder folder = entity as Folder;
                    if (folder != null)
                    {
                        this.ComputeMaxMemoCountsFromFolder(folder, ref groundingCount, ref desityCount, ref quotationsCount);
                    }
                }
            }

            this._MaxMemoGroundingCount = groundingCount;
            this._MaxMemoDensityCount = desityCount;
            this._MaxMemoQuotationsCount = quotationsCount;
        }
        /// <summary>
        /// Folds one folder's figures into the running maxima and recurses into child folders; a
        /// null folder changes nothing.
        /// </summary>
        private void ComputeMaxMemoCountsFromFolder(Folder folder, ref int groundingCount, ref int desityCount, ref int quotationsCount)
        {
            if (folder == null)
            {
                return;
            }
            groundingCount = Math.Max(groundingCount, folder.Grounding);
            desityCount = Math.Max(desityCount, folder.Density);
            // Example: folder A holds memos with 2 and 3 quotations and subfolder B with one memo
            // of 4; A contributes 9, B contributes 4, and with no single memo above 4 the result
            // is 9.
            quotationsCount = Math.Max(quotationsCount, SumMemoQuotationsCount(folder));

            foreach (Entity entity in folder.Entries)
            {
                Folder childFolder = entity as Folder;
                if (childFolder != null)
                {
                    this.ComputeMaxMemoCountsFromFolder(childFolder, ref groundingCount, ref desityCount, ref quotationsCount);
                }
            }
        }

        /// <summary>
        /// Adds the QuotationsCount of the memos directly in the folder and the totals of its
        /// subfolders, recursively. Because the max walk calls this for every folder it reaches, a
        /// memo nested under d measured folders is summed d times in one computation.
        /// </summary>
        private static int SumMemoQuotationsCount(Folder folder)
        {
            int quotationsCount = folder.Entries.OfType<Memo>().Sum(memo => memo.QuotationsCount);

            foreach (Folder childFolder in folder.Entries.OfType<Folder>())
            {
                quotationsCount += SumMemoQuotationsCount(childFolder);
            }

            return quotationsCount;
        }
        /// <summary>
        /// The chained assignment sets all three memo caches to -1; no notification is raised.
        /// </summary>
        public void ResetMemoTagFrequencyValues()
        {
            this._MaxMemoGroundingCount = this._MaxMemoDensityCount = this._MaxMemoQuotationsCount = -1;
        }
        internal void RecordMemoFrequencyModification()
        {
            this.ResetMemoTagFrequencyValues();
            this.RaisePropertyChanged("MaxMemoDensityCount");
            this.RaisePropertyChanged("MaxMemoGroundingCount");
            this.RaisePropertyChanged("MaxMemoQuotationsCount");
        }

        /// <summary>
        /// Resets every cached maximum and raises seven PropertyChanged notifications: one for
        /// documents, two for tags, three for memos and one for quotation density.
        /// </summary>
        internal void RecordFrequencyModification()
        {
            this.RecordDocumentGroundingModification();
            this.RecordTagFrequencyModification();
            this.RecordMemoFrequencyModification();
            this.RecordQuotationDensityModification();
        }

        #endregion Statistical values

        #region Filters

        /// <summary>
        /// An object that keeps track of filter parameters, and is used to 
        /// compute filter state properties on Document, Quotation, Tag, Memo, and NetworkView
        /// </summary>
        public RENVETIX.ElsaTia.Model.Filters.Filter<Document> DocumentFilter { get; private set; }

        /// <summary>
        /// An object that keeps track of filter parameters, and is used to 
        /// compute filter state properties on Document, Quotation, Tag, Memo, and NetworkView
        /// </summary>
        public CombinedFilter<Quotation> QuotationFilter { get; private set; }

        /// <summary>
        /// An object that keeps track of filter parameters, and is used to 
        /// compute filter state properties on Document, Quotation, Tag, Memo, and NetworkView
        /// </summary>
        public RENVETIX.ElsaTia.Model.Filters.Filter<Tag> TagFilter { get; private set; }

        /// <summary>
        /// An object that keeps track of filter parameters, and is used to 
        /// compute filter state properties on Document, Quotation, Tag, Memo, and NetworkView
        /// </summary>
        public RENVETIX.ElsaTia.Model.Filters.Filter<Memo> MemoFilter { get; private set; }

        /// <summary>
        /// An object that keeps track of filter parameters, and is used to 
        /// compute filter state properties on Document, Quotation, Tag, Memo, and NetworkView
        /// </summary>
        public RENVETIX.ElsaTia.Model.Filters.Filter<NetworkView> NetworkViewFilter { get; private set; }

        /// <summary>
        /// Filtered documents
        /// </summary>
        [NotMapped]
        public QueryCollection<Document> FilteredDocuments { get { return ((IQueryContext<Document>)this.DocumentFilter).AllQueryElements; } }

        /// <summary>
        /// Filtered quotations
        /// </summary>
        [NotMapped]
        public QueryCollection<Quotation> FilteredQuotations { get { return ((IQueryContext<Quotation>)this.QuotationFilter).AllQueryElements; } }

        /// <summary>
        /// Filtered Tags
        /// </summary>
        [NotMapped]
        public QueryCollection<Tag> FilteredTags { get { return ((IQueryContext<Tag>)this.TagFilter).AllQueryElements; } }

        /// <summary>
        /// Filtered Memos
        /// </summary>
        [NotMapped]
        public QueryCollection<Memo> FilteredMemos { get { return ((IQueryContext<Memo>)this.MemoFilter).AllQueryElements; } }

        /// <summary>
        /// Filtered NetworkViews
        /// </summary>
        [NotMapped]
        public QueryCollection<NetworkView> FilteredNetworkViews { get { return ((IQueryContext<NetworkView>)this.NetworkViewFilter).AllQueryElements; } }

        #endregion Filters

        [NotMapped]
        public bool IsArvived { get; set; }

        /// <summary>
        /// Materialization constructor: runs with an empty Guid and no name, author or owner,
        /// leaving the state to be filled from storage. It still creates _RootCodes, which is
        /// readonly and so can be set only in a constructor.
        /// </summary>
        private Project()
            : base(InstantiationReason.Materialization, Guid.Empty, null, null, null)
        {
            this._RootCodes = new CachedCollection<Tag>(this);
        }

        /// <summary>
        /// After the base loads its cached collections, fills the root-code cache from
        /// GetRootCodes(null).
        /// </summary>
        protected internal override void LoadCachedCollections()
        {
            base.LoadCachedCollections();
            this._RootCodes.LoadContents(this.GetRootCodes(null));
        }

        /// <summary>
        /// Public creation path: passes a null guid, so the full constructor assigns
        /// Guid.NewGuid().
        /// </summary>
        public Project(string name, User author, User owner)
            : this(null, name, author, owner)
        {
        }

        /// <summary>
        /// Internal path that lets the caller choose the id and leaves author null.
        /// </summary>
        internal Project(Guid? guid, string name, User owner)
            : this(guid, name, null, owner)
        {
        }

        /// <summary>
        /// The full constructor: a null guid gets a new id. Like the materialization constructor it
        /// creates the root-code cache.
        /// </summary>
        private Project(Guid? guid, string name, User author, User owner)
            : base(InstantiationReason.Creation, guid ?? Guid.NewGuid(), name, author, owner)
        {
            this._RootCodes = new CachedCollection<Tag>(this);
        }

        /// <summary>
        /// With no argument a fresh Guid is drawn; a supplied Guid is stored as given.
        /// </summary>
        public void InitializeSaveId(Guid? saveId = null)
        {
            this.SaveId = saveId ?? Guid.NewGuid();
        }

        /// <summary>
        /// Copying SaveId to PreviousSaveId must come before InitializeSaveId overwrites it.
        /// Example: with SaveId A, PreviousSaveId becomes A and SaveId becomes a new Guid B.
        /// </summary>
        public void UseNewSaveId()
        {
            this.PreviousSaveId = this.SaveId;
            this.InitializeSaveId();
        }

        /// <summary>
        /// Sets the start flags to AllFixes with bit 0x1 cleared: 0x3F0 &amp; ~0x1 = 0x3F0, so a
        /// new project has all six AllFixes bits and does not allow multiple codings per quotation
        /// for the same code. Flags set before are replaced, not combined.
        /// </summary>
        public void InitializeProjectFlagsForNewProject()
        {
            this.ProjectFlags = ProjectFlagsEnum.AllFixes
                & (~ProjectFlagsEnum.AllowMultipleCodingsPerQuotationForTheSameCode);
        }

        /// <summary>
        /// Sets the document counter to 0 after the base initializes its own properties, so the
        /// first auto-numbered document gets 1.
        /// </summary>
        protected override void InitializeProperties()
        {
            base.InitializeProperties();

            this.DocumentHighwaterMark = 0;
        }

        /// <summary>
        /// Builds the five filters; until it runs they are null and the Filtered properties and
        /// AnalyzeCooccurringTags cannot be read. The quotation filter combines a DerivedFilter
        /// built on DocumentFilter with two plain quotation filters, so DocumentFilter has to be
        /// created first.
        /// </summary>
        internal void InitializeFilters()
        {
            this.DocumentFilter = new RENVETIX.ElsaTia.Model.Filters.Filter<Document>(this);
            this.QuotationFilter = new CombinedFilter<Quotation>(
                new DerivedFilter<Quotation>(this, this.DocumentFilter),
                new RENVETIX.ElsaTia.Model.Filters.Filter<Quotation>(this),
                new RENVETIX.ElsaTia.Model.Filters.Filter<Quotation>(this)
            );
            this.TagFilter = new RENVETIX.ElsaTia.Model.Filters.Filter<Tag>(this);
            this.MemoFilter = new RENVETIX.ElsaTia.Model.Filters.Filter<Memo>(this);
            this.NetworkViewFilter = new RENVETIX.ElsaTia.Model.Filters.Filter<NetworkView>(this);
        }

        public override EntityType EntityType
        {
            get { return EntityType.Project; }
        }

        /// <summary>
        /// Sets user.Project, then adds to Users; the argument is checked with
        /// Contract.RequiresNotNull under the label User.
        /// </summary>
        public void AddUser(User user)
        {
            Contract.RequiresNotNull(user, "User");
            user.Project = this;
            this.Users.Add(user);
        }

        /// <summary>
        /// Sets the group's Project, then adds it; there is no null check, so a null group fails
        /// with NullReferenceException at the first member access.
        /// </summary>
        public void AddTagGroup(TagGroup tagGroup)
        {
            tagGroup.Project = this;
            this.TagGroups.Add(tagGroup);
        }

        public void AddDocumentGroup(DocumentGroup group)
        {
            group.Project = this;
            this.DocumentGroups.Add(group);
        }

        /// <summary>
        /// Membership test handed to the Tags set's Contains, using that set's notion of equality.
        /// </summary>
        public bool ContainsTag(Tag tag)
        {
            return this.Tags.Contains(tag);
        }

        /// <summary>
        /// A document without a folder is placed in DocumentFolder when one is set; then the
        /// project is assigned and the document goes into the backing set, since Documents itself
        /// is read-only.
        /// </summary>
        public void AddDocument(Document document)
        {
            if (document.Folder == null)
            {
                Folder folder = this.DocumentFolder;
                if (folder != null)
                {
                    document.Folder = folder;
                }
            }
            document.Project = this;
            this._Documents.Add(document);
        }

        /// <summary>
        /// Removes from the backing set only; the document's Project and Folder stay as they are.
        /// </summary>
        internal void RemoveDocument(Document document)
        {
            this._Documents.Remove(document);
        }

        /// <summary>
        /// Pre-increment on the property: reads the mark, adds one, stores it and gives the new
        /// value to the document. Example: mark 4 numbers the document 5 and leaves the mark at 5.
        /// </summary>
        internal void AutoNumberDocument(Document document)
        {
            document.Number = ++this.DocumentHighwaterMark;
        }

        /// <summary>
        /// Raises the mark to at least documentNumber and never lowers it. Example: mark 5 with
        /// number 3 stays 5; number 12 sets 12, so the next AutoNumberDocument gives 13.
        /// </summary>
        internal void AcceptDocumentHighwaterMark(int documentNumber)
        {
            this.DocumentHighwaterMark = Math.Max(this.DocumentHighwaterMark, documentNumber);
        }

        /// <summary>
        /// Checks the link with Contract.RequiresNotNull and adds it to the backing set; the link's
        /// own fields are not set here.
        /// </summary>
        public void AddLink(Link link)
        {
            Contract.RequiresNotNull(link, "link");
            this._Links.Add(link);
        }

        /// <summary>
        /// Same order as AddDocument: a view without a folder gets NetworkFolder if set, then its
        /// Project, then it goes into NetworkViews, not AdHocNetworkViews.
        /// </summary>
        public void AddNetworkView(NetworkView networkView)
        {
            if (networkView.Folder == null)
            {
                Folder folder = this.NetworkFolder;
                if (folder != null)
                {
                    networkView.Folder = folder;
                }
            }
            networkView.Project = this;
            this._NetworkViews.Add(networkView);
        }

        /// <summary>
        /// Removes a batch from NetworkViews through RemoveRange; AdHocNetworkViews is not touched.
        /// </summary>
        internal void RemoveNetworkViews(IEnumerable<NetworkView> networkViews)
        {
            this._NetworkViews.RemoveRange(networkViews);
        }

        /// <summary>
        /// Folders are held by the library, not by a project collection, so this only forwards to
        /// Library.AddFolder.
        /// </summary>
        public void AddFolder(Folder folder)
        {
            this.Library.AddFolder(folder);
        }

        public void AddNetworkViewGroup(NetworkViewGroup group)
        {
            group.Project = this;
            this.NetworkViewGroups.Add(group);
        }

        /// <summary>
        /// Default folder, then project, then the backing set, in the same order as AddDocument.
        /// </summary>
        public void AddMemo(Memo memo)
        {
            if (memo.Folder == null)
            {
                Folder folder = this.MemoFolder;
                if (folder != null)
                {
                    memo.Folder = folder;
                }
            }
            memo.Project = this;
            this._Memos.Add(memo);
        }

        internal void RemoveMemo(Memo memo)
        {
            this._Memos.Remove(memo);
        }

        /// <summary>
        /// Matches by Id rather than by reference, so another instance with the same Id counts as
        /// contained. The lambda reads memo.Id per element, so a null memo throws only when Memos
        /// is not empty.
        /// </summary>
        public bool ContainsMemo(Memo memo)
        {
            return this.Memos.Any(each => each.Id.Equals(memo.Id));
        }

        /// <summary>
        /// Resolves a memo type by name. Null or empty names give null; a name that MemoType maps
        /// to an internal id is looked up by that id only, giving null if the project lacks it; any
        /// other name matches the first type whose Name equals it, ignoring case in the current
        /// culture.
        /// </summary>
        internal MemoType GetMemoType(string name)
        {
            if (String.IsNullOrEmpty(name)) { return null; }

            Guid? equivalentTypeGuid = MemoType.GetIdForInternalEquivalentType(name);

            if (equivalentTypeGuid != null)
            {
                return this.GetMemoType(equivalentTypeGuid.Value);
            }

            // With duplicate names the first one in the set wins.
            return this.MemoTypes.FirstOrDefault(each => each.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Linear scan by Id; null when no type matches.
        /// </summary>
        internal MemoType GetMemoType(Guid guid)
        {
            return this.MemoTypes.FirstOrDefault(each => each.Id.Equals(guid));
        }

        /// <summary>
        /// Returns the instance it was given, after setting its Project and adding it.
        /// </summary>
        public MemoType AddMemoType(MemoType memoType)
        {
            memoType.Project = this;
            this.MemoTypes.Add(memoType);
            return memoType;
        }

        public void AddRelationType(RelationType relationType)
        {
            relationType.Project = this;

            this.RelationTypes.Add(relationType);
        }

        /// <summary>
        /// Finds the first relation type of the given category whose LegacyId equals legacyId under
        /// a case-sensitive invariant-culture comparison; null when none matches.
        /// </summary>
        public RelationType GetRelationType(string legacyId, RelationCategory category)
        {
            return this.RelationTypes.FirstOrDefault(rt => rt.Category == category
                && rt.LegacyId.Equals(legacyId, StringComparison.InvariantCulture));
        }

        /// <summary>
        /// Linear scan by Id; null when none matches.
        /// </summary>
        public RelationType GetRelationType(Guid relTypeUuid)
        {
            return this.RelationTypes.FirstOrDefault(rt => rt.Id == relTypeUuid);
        }

        [NotMapped]
        public RelationType MemoDocumentRelationType
        {
            get
            {
                // Looks the type up once by its known id and caches it; while the lookup returns
                // null the field stays null and each read searches RelationTypes again. Once
                // cached, the same instance is returned even if RelationTypes changes afterwards.
                if (this._MemoDocumentRelationType == null)
                {
                    this._MemoDocumentRelationType = this.GetRelationType(
                        KnownIds.MemoDocumentRelationTypeId);
                }
                return this._MemoDocumentRelationType;
            }
        }
        
        [NotMapped]
        public RelationType MemoCodeRelationType
        {
            get
            {
                // Same lazy lookup, keyed by KnownIds.MemoCodeRelationTypeId.
                if (this._MemoCodeRelationType == null)
                {
                    this._MemoCodeRelationType = this.GetRelationType(
                        KnownIds.MemoCodeRelationTypeId);
                }
                return this._MemoCodeRelationType;
            }
        }
        
        [NotMapped]
        public RelationType CodeQuotationRelationType
        {
            get
            {
                // Same lazy lookup, keyed by KnownIds.CodeQuotationRelationTypeId.
                if (this._CodeQuotationRelationType == null)
                {
                    this._CodeQuotationRelationType = this.GetRelationType(
                        KnownIds.CodeQuotationRelationTypeId);
                }
                return this._CodeQuotationRelationType;
            }
        }

        [NotMapped]
        public RelationType MemoMemoRelationType
        {
            get
            {
                // Same lazy lookup, keyed by KnownIds.MemoMemoRelationTypeId.
                if (this._MemoMemoRelationType == null)
                {
                    this._MemoMemoRelationType = this.GetRelationType(
                        KnownIds.MemoMemoRelationTypeId);
                }
                return this._MemoMemoRelationType;
            }
        }

        [NotMapped]
        public RelationType MemoQuotationRelationType
        {
            get
            {
                if (this._MemoQuotationRelationType == null)
                {
                    this._MemoQuotationRelationType = this.GetRelationType(
                        KnownIds.MemoQuotationRelationTypeId);
                }
                return this._MemoQuotationRelationType;
            }
        }

        [NotMapped]
        public RelationType MemoGroupRelationType
        {
            get
            {
                // Same lazy lookup, keyed by KnownIds.MemoGroupRelationTypeId.
                if (this._MemoGroupRelationType == null)
                {
                    this._MemoGroupRelationType = this.GetRelationType(
                        KnownIds.MemoGroupRelationTypeId);
                }
                return this._MemoGroupRelationType;
            }
        }

        [NotMapped]
        public RelationType MemoNetworkRelationType
        {
            get
            {
                if (this._MemoNetworkRelationType == null)
                {
                    this._MemoNetworkRelationType = this.GetRelationType(
                        KnownIds.MemoNetworkRelationTypeId);
                }
                return this._MemoNetworkRelationType;
            }
        }

        [NotMapped]
        public RelationType CodeDocumentRelationType
        {
            get
            {
                if (this._CodeDocumentRelationType == null)
                {
                    this._CodeDocumentRelationType = this.GetRelationType(
                        KnownIds.CodeDocumentRelationTypeId);
                }
                return this._CodeDocumentRelationType;
            }
        }

        /// <summary>
        /// Rejects null with ArgumentNullException before touching the definition, then sets its
        /// Project and adds it.
        /// </summary>
        public void AddColorDefinition(ColorDefinition colorDefinition)
        {
            if (colorDefinition == null)
            {
                throw new ArgumentNullException("colorDefinition");
            }

            colorDefinition.Project = this;
            this.ColorDefinitions.Add(colorDefinition);
        }

        /// <summary>
        /// First color definition with the given Id; null when none.
        /// </summary>
        public ColorDefinition GetColorDefinition(Guid colorDefUuid)
        {
            return this.ColorDefinitions.FirstOrDefault(cd => cd.Id == colorDefUuid);
        }

        /// <summary>
        /// Name match with ==, ordinal and case-sensitive; null when none.
        /// </summary>
        public ColorDefinition GetColorDefinition(string name)
        {
            return this.ColorDefinitions.FirstOrDefault(cd => cd.Name == name);
        }

        /// <summary>
        /// Sets the group's Project, then adds it to MemoGroups.
        /// </summary>
        public void AddMemoGroup(MemoGroup group)
        {
            group.Project = this;
            this.MemoGroups.Add(group);
        }

        #region Garbage

        /// <summary>
        /// Explicit implementation, built once from a delegate over Tags with TrackChanges as the
        /// tracker hook and null as the third argument.
        /// </summary>
        QueryCollection<Tag> IQueryContext<Tag>.AllQueryElements
        {
            get
            {
                if (this.TagCache == null)
                {
                    this.TagCache = new QueryCollection<Tag>(
                        () => this.Tags,
                        tracker => (this as IQueryContext<Tag>).TrackChanges(tracker),
                        null
                    );
                }
                return this.TagCache;
            }
        }

        /// <summary>
        /// Registers a test that matches a changed collection only when it is this project's Tags
        /// set.
        /// </summary>
        void IQueryContext<Tag>.TrackChanges(ChangeTracker tracker)
        {
            tracker.AddChangedProjectLibraryCollectionTest<ProjectLibraryObjectRelationshipSet<Tag, Project>>(
                coll => coll == this.Tags
            );
        }

        QueryCollection<Document> IQueryContext<Document>.AllQueryElements
        {
            get
            {
                // Built once from a delegate over Documents, in the same shape as the tag
                // collection.
                if (this.DocumentCache == null)
                {
                    this.DocumentCache = new QueryCollection<Document>(
                        () => this.Documents,
                        tracker => (this as IQueryContext<Document>).TrackChanges(tracker),
                        null
                    );
                }
                return this.DocumentCache;
            }
        }

        void IQueryContext<Document>.TrackChanges(ChangeTracker tracker)
        {
            // Matches against _Documents, the same instance the Documents property returns.
            tracker.AddChangedProjectLibraryCollectionTest<ProjectLibraryObjectRelationshipSet<Document, Project>>(
                coll => coll == this._Documents
            );
        }

        QueryCollection<Memo> IQueryContext<Memo>.AllQueryElements
        {
            get
            {
                if (this.MemoCache == null)
                {
                    this.MemoCache = new QueryCollection<Memo>(
                        () => this.Memos,
                        tracker => (this as IQueryContext<Memo>).TrackChanges(tracker),
                        null
                    );
                }
                return this.MemoCache;
            }
        }

        void IQueryContext<Memo>.TrackChanges(ChangeTracker tracker)
        {
            // Matches against _Memos, the same instance the Memos property returns.
            tracker.AddChangedProjectLibraryCollectionTest<ProjectLibraryObjectRelationshipSet<Memo, Project>>(
                coll => coll == this._Memos
            );
        }

        /// <summary>
        /// Public, and the implicit implementation of IQueryContext&lt;Quotation&gt;. The source
        /// delegate builds a new HashSet on each call from the quotations of every layer of every
        /// document and memo, so a quotation found in two layers appears once.
        /// </summary>
        [NotMapped]
        public QueryCollection<Quotation> AllQueryElements
        {
            get
            {
                if (this.QuotationCache == null)
                {
                    this.QuotationCache = new QueryCollection<Quotation>(() =>
                    {
                        var result = new HashSet<Quotation>();
                        foreach (Document document in this.Documents)
                        {
                            foreach (Layer layer in document.Layers)
                            {
                                result.UnionWith(layer.Quotations);
                            }
                        }

                        foreach (Memo memo in this.Memos)
                        {
                            foreach (Layer layer in memo.Layers)
                            {
                                result.UnionWith(layer.Quotations);
                            }
                        }

                        return result;
                    }, tracker => (this as IQueryContext<Quotation>).TrackChanges(tracker), _ => "Project");
                }
                return this.QuotationCache;
            }
        }

        /// <summary>
        /// Registers tests for the Documents and Memos sets, for the Layers of each current
        /// document and memo, and for the Quotations of each of their current layers; documents,
        /// memos and layers added later get their own tests only when TrackChanges runs again.
        /// </summary>
        void IQueryContext<Quotation>.TrackChanges(ChangeTracker tracker)
        {
            tracker.AddChangedProjectLibraryCollectionTest(
                coll => coll == this.Documents
            );
            // foreach variables are fresh per iteration, so each lambda captures its own doc and
            // layer.
            foreach (Document doc in this.Documents)
            {
                tracker.AddChangedProjectLibraryCollectionTest(
                    coll => doc.Layers == coll
                );
                foreach (Layer layer in doc.Layers)
                {
                    tracker.AddChangedProjectLibraryCollectionTest(
                        coll => layer.Quotations == coll
                    );
                }
            }

            tracker.AddChangedProjectLibraryCollectionTest(
                coll => coll == this.Memos
            );
            foreach (Memo memo in this.Memos)
            {
                tracker.AddChangedProjectLibraryCollectionTest(
                    coll => memo.Layers == coll
                );
                foreach (Layer layer in memo.Layers)
                {
                    tracker.AddChangedProjectLibraryCollectionTest(
                        coll => layer.Quotations == coll
                    );
                }
            }
        }

        QueryCollection<NetworkView> IQueryContext<NetworkView>.AllQueryElements
        {
            get
            {
                if (this.NetworkViewCache == null)
                {
                    this.NetworkViewCache = new QueryCollection<NetworkView>(
                        () => this.NetworkViews,
                        tracker => (this as IQueryContext<NetworkView>).TrackChanges(tracker),
                        null
                    );
                }
                return this.NetworkViewCache;
            }
        }

        void IQueryContext<NetworkView>.TrackChanges(ChangeTracker tracker)
        {
            // Matches against _NetworkViews, so changes to AdHocNetworkViews do not match.
            tracker.AddChangedProjectLibraryCollectionTest<ProjectLibraryObjectRelationshipSet<NetworkView, Project>>(
                coll => coll == this._NetworkViews
            );
        }

        #endregion Garbage

        /// <summary>
        /// Runs the co-occurrence calculation over FilteredTags, so InitializeFilters must have
        /// run; a null predicate is passed on unchanged.
        /// </summary>
        public ICooccurrenceAnalysis AnalyzeCooccurringTags(
            Predicate<Quotation> filterPredicate = null)
        {
            return new CooccurrenceCalculator(this.FilteredTags, filterPredicate, null);
        }
        
        /// <summary>
        /// After the base checks, asks the context to confirm that the eight known relation types,
        /// the default memo type and the four folders exist, naming each by the label passed.
        /// </summary>
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);

            // The relation types are checked by the same KnownIds the lazy properties use.
            context.CheckItemExists<RelationType>(
                this, KnownIds.CodeDocumentRelationTypeId, "CodeDocumentRelationTypeId");
            context.CheckItemExists<RelationType>(
                this, KnownIds.MemoCodeRelationTypeId, "MemoCodeRelationTypeId");
            context.CheckItemExists<RelationType>(
                this, KnownIds.MemoQuotationRelationTypeId, "MemoQuotationRelationTypeId");
            context.CheckItemExists<RelationType>(
                this, KnownIds.MemoDocumentRelationTypeId, "MemoDocumentRelationTypeId");
            context.CheckItemExists<RelationType>(
                this, KnownIds.MemoGroupRelationTypeId, "MemoGroupRelationTypeId");
            context.CheckItemExists<RelationType>(
                this, KnownIds.MemoNetworkRelationTypeId, "MemoNetworkRelationTypeId");
            context.CheckItemExists<RelationType>(
                this, KnownIds.CodeQuotationRelationTypeId, "CodeQuotationRelationTypeId");
            context.CheckItemExists<RelationType>(
                this, KnownIds.MemoMemoRelationTypeId, "MemoMemoRelationTypeId");

            // These ids come from the stored id fields, not from the resolved references.
            context.CheckItemExists<MemoType>(this, this.DefaultMemoTypeId, "DefaultMemoTypeId");

            context.CheckItemExists<Folder>(this, this.DocumentFolderId, "DocumentFolderId");
            context.CheckItemExists<Folder>(this, this.TagFolderId, "TagFolderId");
            context.CheckItemExists<Folder>(this, this.MemoFolderId, "MemoFolderId");
            context.CheckItemExists<Folder>(this, this.NetworkFolderId, "NetworkFolderId");
        }

        /// <summary>
        /// Adds model checks: the name must be non-empty and the four folder references non-null.
        /// </summary>
        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);

            context.CheckNotEmpty(this, this.Name, "Name");
            context.CheckNotNull(this, this.DocumentFolder, "DocumentFolder");
            context.CheckNotNull(this, this.TagFolder, "TagFolder");
            context.CheckNotNull(this, this.MemoFolder, "MemoFolder");
            context.CheckNotNull(this, this.NetworkFolder, "NetworkFolder");
        }

        /// <summary>
        /// Traverses all objects contained in the project
        /// </summary>
        public ProjectVisitResult Accept(IProjectVisitor visitor, bool primaryRelationsOnly = false)
        {
            // Delegates to ProjectVisitorHelper.Accept, passing primaryRelationsOnly through.
            return ProjectVisitorHelper.Accept(this, visitor, primaryRelationsOnly);
        }

        /// <summary>
        /// Traverses all objects contained in the project
        /// </summary>
        public ProjectVisitResult Accept(Action<ProjectLibraryObject, ProjectLibraryObject> visitor, bool primaryRelationsOnly = false)
        {
            return ProjectVisitorHelper.Accept(this, visitor, primaryRelationsOnly);
        }
        /// <summary>
        /// For internal use
        /// </summary>
        internal void AddedRootCode(Tag code)
        {
            // Adds the code to the cache behind RootCodes.
            this._RootCodes.Add(code);
        }

        /// <summary>
        /// For internal use
        /// </summary>
        internal void RemovedRootCode(Tag code)
        {
            this._RootCodes.Remove(code);
        }
        /// <summary>
        /// Adds the tag to the backing set first, then fills in a folder and root-code membership:
        /// a tag with RepresentKindOfValue() false and no folder gets TagFolder when set, and a tag
        /// of TagType.Code with no Parent is also added to RootCodes.
        /// </summary>
        public void AddTag(Tag tag)
        {
            Contract.RequiresNotNull(tag, "tag");
            this._Tags.Add(tag);
            if (tag.RepresentKindOfValue() == false && tag.Folder == null)
            {
                Folder folder = this.TagFolder;
                if (folder != null)
                {
                    tag.Folder = folder;
                }
            }
            if (tag.TagType == TagType.Code && tag.Parent == null)
            {
                this._RootCodes.Add(tag);
            }
        }

        /// <summary>
        /// Checks that none of fourteen references points to a deleted object: the default memo
        /// type, nine relation types and the four folders. Reading the lazy relation type
        /// properties here may trigger their lookups.
        /// </summary>
        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.DefaultMemoType, "DefaultMemoType");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.MemoMemoRelationType, "MemoMemoRelationType");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.MemoQuotationRelationType, "MemoQuotationRelationType");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.MemoCodeRelationType, "MemoCodeRelationType");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.MemoDocumentRelationType, "MemoDocumentRelationType");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.MemoGroupRelationType, "MemoGroupRelationType");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.MemoNetworkRelationType, "MemoNetworkRelationType");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.CodeDocumentRelationType, "CodeDocumentRelationType");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.TagEntityRelationType, "TagEntityRelationType");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.CodeQuotationRelationType, "CodeQuotationRelationType");

            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.DocumentFolder, "DocumentFolder");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.TagFolder, "TagFolder");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.MemoFolder, "MemoFolder");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.NetworkFolder, "NetworkFolder");

        }
    }
}
