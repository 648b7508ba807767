/*
 * Holds the parameters of one report (item counts, selection and filter state, title, texts,
 * option tree, grouping) and builds default instances of them. A default comes from one of two
 * sources. The first is an object registered through RegisterAsDefault, stored as a clone per
 * entity type and report type. Failing that, an option tree is grown from the static
 * ReportOptionsDefaults table. The static constructor fills that table once: for each parent
 * option it lists possible sub-options and, per report type, a flag pair saying whether the
 * sub-option is offered and whether it starts active. InitializeDefaultOptions walks the table
 * recursively, while the Add helpers attach fixed sub-option groups without consulting it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ElraVan
{
    /// <summary>
    /// Instances are mutable holders with public fields; the static dictionaries are shared by all
    /// instances in the process.
    /// </summary>
    public class AsposeReportSettings
    {
        /// <summary>
        /// -1 marks "no selection"; HasSelection tests for a positive count, so 0 also counts as no
        /// selection.
        /// </summary>
        private int _Selected = -1;
        public bool HasSelection => Selected > 0;

        public int Selected
        {
            get => _Selected;
            set => _Selected = value;
        }

        /// <summary>
        /// Same convention as Selected: -1 or 0 means no filter result is known.
        /// </summary>
        private int _Filtered = -1;
        public bool HasFiltered => Filtered > 0;

        public int Filtered
        {
            get => _Filtered;
            set => _Filtered = value;
        }

        public ReportOptionsSet ReportOptions;
        public EntityType EntityType;
        /// <summary>
        /// Private, so only this class sets it, through the object initializers in Default and
        /// CloneBaseSettings; it picks the slot that RegisterAsDefault fills and is carried into
        /// every clone.
        /// </summary>
        private ReportType ReportType;
        /// <summary>
        /// Starts as the grouping for Unspecified; Default replaces it with the grouping that
        /// matches the root id of the option tree it builds.
        /// </summary>
        public GroupingOptions GroupingOptions = GroupingOptions.Default(ReportOptionId.Unspecified);
        public DateTime CreationDate;

        public bool GenerateHeader;
        public string ReportTitle;


        public AsposeReportTexts ReportTexts { get; set; }
        public string QueryTermId { get; set; }

        public string ScopeTermId { get; set; }

        public IReadOnlyCollection<Entity> Items;
        public int AllItemsCount;

        /// <summary>
        /// Selection wins over filtering, which wins over the full count. With Selected 3 and
        /// Filtered 10 the result is 3; with Selected -1 and Filtered 10 it is 10; with both at -1
        /// or 0 it falls back to AllItemsCount.
        /// </summary>
        public int ActiveItemsCount
        {
            get
            {
                if (HasSelection) return Selected;
                if (HasFiltered) return Filtered;
                return AllItemsCount;
            }
        }

        /// <summary>
        /// Starts as an empty array so callers can enumerate it without a null check.
        /// </summary>
        public IReadOnlyCollection<FilterDescription> FilterDescriptions = Array.Empty<FilterDescription>();

        /// <summary>
        /// CloneBaseSettings goes through this constructor, so clones get a fresh local timestamp
        /// and GenerateHeader set to true rather than copying the source's values.
        /// </summary>
        public AsposeReportSettings()
        {
            CreationDate = DateTime.Now;
            GenerateHeader = true;
        }

        internal static AsposeReportSettings Default()
        {
            var settings = new AsposeReportSettings();
            return settings;
        }

        /// <summary>
        /// Each leaf is a bool pair: index 0 says whether the sub-option is offered under that
        /// parent, index 1 whether it starts active. Lookups try the requested report type first
        /// and fall back to the Unspecified row; every inner dictionary here has only Unspecified
        /// and SimpleList rows, so any other report type uses Unspecified.
        /// </summary>
        static AsposeReportSettings()
        {
            Dictionary<ReportOptionId, Dictionary<ReportOptionId, Dictionary<ReportType, bool[]> > > optionDefaults = new Dictionary<ReportOptionId, Dictionary<ReportOptionId, Dictionary<ReportType, bool[]>>>();
            // Under a Documents parent, SimpleList offers ContentType active and Content,
            // Quotations and TransitiveTags inactive. Any other report type uses the Unspecified
            // rows, where those three are not offered at all and ContentType is offered but
            // inactive.
            optionDefaults[ReportOptionId.Documents] = new Dictionary<ReportOptionId, Dictionary<ReportType, bool[]>>
            {
                [ReportOptionId.ContentType] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, true},
                },
                [ReportOptionId.ChangeLog] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Comments] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Groups] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Content] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Quotations] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.TransitiveTags] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
            };
            // InitializeDefaultOptions also redirects TransitiveTags and LinkedTags elements to
            // this table. Only Comments and Quotations start active, and only for SimpleList.
            optionDefaults[ReportOptionId.Tags] = new Dictionary<ReportOptionId, Dictionary<ReportType, bool[]>>
            {
                [ReportOptionId.ChangeLog] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Comments] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, true},
                },
                [ReportOptionId.Groups] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Quotations] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, true},
                },
                [ReportOptionId.Memos] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Tags] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
            };
            // Hyperlinks elements are redirected to this table too, so a Hyperlinks node is
            // expanded with these same sub-options when the recursion depth allows it.
            optionDefaults[ReportOptionId.Quotations] = new Dictionary<ReportOptionId, Dictionary<ReportType, bool[]>>
            {
                [ReportOptionId.ContentType] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.ChangeLog] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Content] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, true},
                },
                [ReportOptionId.Comments] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Tags] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Memos] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Hyperlinks] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
            };
            // Not among the roots DefaultOptions accepts; in the trees it builds, this table is
            // reached only through the LinkedQuotations entry of the Memos table.
            optionDefaults[ReportOptionId.LinkedQuotations] = new Dictionary<ReportOptionId, Dictionary<ReportType, bool[]>>
            {
                [ReportOptionId.ContentType] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.ChangeLog] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Content] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, true},
                },
                [ReportOptionId.Comments] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Tags] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Memos] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
            };
            // Content is the only sub-option that starts active here, and only for SimpleList.
            // Every entry except ChangeLog, Comments and Groups is offered for SimpleList alone.
            optionDefaults[ReportOptionId.Memos] = new Dictionary<ReportOptionId, Dictionary<ReportType, bool[]>>
            {
                [ReportOptionId.ChangeLog] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Comments] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Groups] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Content] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, true},
                },
                [ReportOptionId.Memos] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.TransitiveTags] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.LinkedTags] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Quotations] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.LinkedQuotations] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {false, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
            };
            // A Groups node offers only ChangeLog and Comments, both inactive for every report
            // type. Neither id has a table of its own, so both stay leaves.
            optionDefaults[ReportOptionId.Groups] = new Dictionary<ReportOptionId, Dictionary<ReportType, bool[]>>
            {
                [ReportOptionId.ChangeLog] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
                [ReportOptionId.Comments] = new Dictionary<ReportType, bool[]>()
                {
                    [ReportType.Unspecified] = new[] {true, false},
                    [ReportType.SimpleList] = new[]{true, false},
                },
            };
            // The field is public and not readonly, so changes made elsewhere alter the defaults
            // of every tree built afterwards.
            ReportOptionsDefaults = optionDefaults;
        }

        /// <summary>
        /// Starts empty, so until something is registered, Default always builds its result from
        /// ReportOptionsDefaults.
        /// </summary>
        private static Dictionary<EntityType, Dictionary<ReportType, AsposeReportSettings>> DefaultSettings =
            new Dictionary<EntityType, Dictionary<ReportType, AsposeReportSettings>>();

        public static Dictionary<ReportOptionId, Dictionary<ReportOptionId, Dictionary<ReportType, bool[]>>>
            ReportOptionsDefaults;

        /// <summary>
        /// Stores a clone rather than the passed object, so later edits to the caller's instance do
        /// not leak into the default. Registering a second object for the same entity type and
        /// report type replaces the first. The clone is made with CloneBaseSettings, so it expects
        /// ReportOptions to be set.
        /// </summary>
        public static void RegisterAsDefault(AsposeReportSettings settings)
        {
            if (!DefaultSettings.TryGetValue(settings.EntityType, out var dict))
            {
                dict = new Dictionary<ReportType, AsposeReportSettings>();
                DefaultSettings[settings.EntityType] = dict;
            }
            dict[settings.ReportType] = settings.CloneBaseSettings();
        }

        /// <summary>
        /// Returns null when reportTexts is null, when reportType is Unspecified, or when neither
        /// the registry nor the table supports the entity type. A registered default is cloned
        /// again before texts are applied, so each caller gets its own copy and the stored object
        /// never changes. Otherwise a new object is built around DefaultOptions; for example,
        /// EntityType.Code maps to a Tags root.
        /// </summary>
        public static AsposeReportSettings Default(EntityType entityType, ReportType reportType,
            AsposeReportTexts reportTexts)
        {
            if (reportTexts == null || reportType == ReportType.Unspecified) return null;
            if (DefaultSettings.TryGetValue(entityType, out Dictionary<ReportType, AsposeReportSettings> dict) &&
                dict.TryGetValue(reportType, out AsposeReportSettings settings))
            {
                settings = settings.CloneBaseSettings();
                settings.InitializeTexts(reportTexts, reportType);
                return settings;
            }
            ReportOptionsSet reportOptions = DefaultOptions(entityType, reportType);
            // Reached for entity types that TranslateEntityType maps to Unspecified, since
            // DefaultOptions rejects any id outside its four supported roots.
            if (reportOptions == null) return null;
            settings = new AsposeReportSettings
            {
                EntityType = entityType,
                ReportType = reportType,
                ReportOptions = reportOptions,
                GroupingOptions = GroupingOptions.Default(reportOptions.Id)
                
            };
            settings.InitializeTexts(reportTexts, reportType);
            return settings;
        }



        /// <summary>
        /// Looks up the title by the enum member's name. For ReportType.SimpleList the key is
        /// "SimpleList". If the name is unknown or the key is missing, ReportTitle keeps its
        /// previous value, which on a clone is the registered default's title.
        /// </summary>
        private void InitializeTexts(AsposeReportTexts reportTexts, ReportType reportType)
        {
            ReportTexts = reportTexts;

            string txt = Enum.GetName(typeof(ReportType), reportType);
            if (txt == null) return;
            string title = null;
            if (!reportTexts.ReportTitle.TryGetValue(txt, out title)) return;

            ReportTitle = title;
        }

        /// <summary>
        /// Copies only the report-defining parts: texts, title, entity and report type, and clones
        /// of the option tree and grouping. Items, counts, selection, filter values, filter
        /// descriptions and the two term ids are left at their constructor defaults.
        /// </summary>
        private AsposeReportSettings CloneBaseSettings()
        {
            AsposeReportSettings settings = new AsposeReportSettings()
            {
                ReportTexts = ReportTexts,
                ReportTitle = ReportTitle,
                EntityType = EntityType,
                ReportType = ReportType,
                ReportOptions = (ReportOptionsSet) ReportOptions.CloneBaseSettings(),
                GroupingOptions = GroupingOptions.CloneBasics(),
            };
            return settings;
        }


        /// <summary>
        /// Only four entity types have a root option id; every other type maps to Unspecified,
        /// which the report-building methods treat as unsupported.
        /// </summary>
        public static ReportOptionId TranslateEntityType(EntityType entityType)
        {
            switch (entityType)
            {
                case EntityType.Quotation:
                    return ReportOptionId.Quotations;
                case EntityType.Code:
                    return ReportOptionId.Tags;
                case EntityType.PrimaryDocument:
                    return ReportOptionId.Documents;
                case EntityType.Memo:
                    return ReportOptionId.Memos;
                default:
                    return ReportOptionId.Unspecified;
            }
        }

        public static ReportOptionsSet DefaultOptions(EntityType entityType, ReportType reportType)
        {
            return DefaultOptions(TranslateEntityType(entityType), reportType);
        }

        /// <summary>
        /// Adds to baseElement one sub-option per table entry that is offered for reportType,
        /// labels it through GetOptionLabel, and recurses into each new sub-option while
        /// maxSubOptionLevels is above zero. Ids without a table of their own, such as ChangeLog or
        /// Content, return at once and stay leaves.
        /// </summary>
        public static void InitializeDefaultOptions(ReportOptionsElement baseElement, ReportType reportType, int maxSubOptionLevels = 0)
        {
            var optionId = baseElement.Id;
            // Hyperlinks, TransitiveTags and LinkedTags have no tables of their own and borrow the
            // Quotations and Tags tables; the element itself keeps its original id.
            if (optionId == ReportOptionId.Hyperlinks)
            {
                optionId = ReportOptionId.Quotations;
            }
            if (optionId == ReportOptionId.TransitiveTags || optionId == ReportOptionId.LinkedTags)
            {
                optionId = ReportOptionId.Tags;
            }
            if (!ReportOptionsDefaults.TryGetValue(optionId, out Dictionary<ReportOptionId, Dictionary<ReportType, bool[]>> subDict))
            {
                return;

            }
            foreach (var subOptions in subDict)
            {
                // The report type's row is tried first and the Unspecified row is the fallback; if
                // neither exists, the entry is skipped.
                if (!subOptions.Value.TryGetValue(reportType, out var okA) && !subOptions.Value.TryGetValue(ReportType.Unspecified, out okA))
                    continue;
                // A pair shorter than two, or one whose first flag is false, means "not offered",
                // so no node is created for it.
                if (okA.Length < 2 || !okA[0])
                    continue;
                var subOptionId = subOptions.Key;
                string label = GetOptionLabel(subOptionId, baseElement);
                // A null label means GetOptionLabel has no case for the id, and the sub-option is
                // dropped along with any subtree it would have had.
                if (label != null)
                {
                    // Default activation applies only below a parent whose Level is under 2;
                    // deeper nodes are created inactive whatever the table says.
                    var active = okA[1] && baseElement.Level < 2;
                    var subOption = new ReportOption(label, subOptionId, active);
                    baseElement.AddSubOption(subOption);
                    // Each recursion lowers the budget by one. Starting from 2, the root's
                    // children are expanded with 1 and the grandchildren with 0, and a call made
                    // with 0 still adds children but does not recurse further.
                    if (maxSubOptionLevels > 0)
                    {
                        InitializeDefaultOptions(subOption, reportType, maxSubOptionLevels - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Every id that appears in a table needs a case here, or its entries never reach the tree.
        /// TransitiveTags uses the same label as Tags.
        /// </summary>
        private static string GetOptionLabel(ReportOptionId optionId, ReportOptionsElement baseElement)
        {
            switch (optionId)
            {
                case ReportOptionId.ChangeLog:
                    return UiStrings.Global__Dates_and_Users.UiString();
                case ReportOptionId.Groups:
                    return UiStrings.Global__Groups.UiString();
                case ReportOptionId.ContentType:
                    return UiStrings.Global__Type_of_Content.UiString();
                case ReportOptionId.Content:
                    return UiStrings.Global__Content.UiString();
                case ReportOptionId.Comments:
                    return UiStrings.Global__Comments.UiString();
                case ReportOptionId.Documents:
                    return UiStrings.Global__Documents.UiString();
                case ReportOptionId.Tags:
                    return UiStrings.Global__Codes.UiString();
                case ReportOptionId.TransitiveTags:
                    return UiStrings.Global__Codes.UiString();
                case ReportOptionId.LinkedTags:
                    return UiStrings.Global__Linked_Codes.UiString();
                case ReportOptionId.Quotations:
                    return UiStrings.Global__Quotations.UiString();
                case ReportOptionId.LinkedQuotations:
                    return UiStrings.Global__Linked_Quotations.UiString();
                case ReportOptionId.Memos:
                    return UiStrings.Global__Memos.UiString();
                case ReportOptionId.Hyperlinks:
                    return UiStrings.Global__Hyperlinks.UiString();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the same label for every option type and report type.
        /// </summary>
        private static string GetLabelForOptionsSet(ReportOptionId optionType, ReportType reportType)
        {
            switch (optionType)
            {
                default:
                    return UiStrings.AsposeReportSettings__Report_Options.UiString();
            }
        }

        /// <summary>
        /// Only Documents, Tags, Quotations and Memos can be roots; any other id returns null. The
        /// root is expanded with a depth budget of 2, so up to three levels of sub-options appear
        /// below it. For example, Tags with SimpleList yields Quotations under the root, then
        /// Content under Quotations, and then the sub-options of that Content node, which has no
        /// table and so has none.
        /// </summary>
        public static ReportOptionsSet DefaultOptions(ReportOptionId optionType, ReportType reportType)
        {
            ReportOptionId[] supportedOptions =
            {
                ReportOptionId.Documents, ReportOptionId.Tags,
                ReportOptionId.Quotations, ReportOptionId.Memos
            };
            if (!supportedOptions.Contains(optionType)) return null;
            ReportOptionsSet reportOptions =
                new ReportOptionsSet(GetLabelForOptionsSet(optionType, reportType), optionType, reportType);
            InitializeDefaultOptions(reportOptions, reportType, 2);
            return reportOptions;
        }

        /// <summary>
        /// Adds one ContentType leaf that is always active.
        /// </summary>
        private static void AddContentTypeOption(ReportOptionsElement baseElement)
        {
            baseElement.AddSubOption(new ReportOption(UiStrings.Global__Type_of_Content.UiString(), ReportOptionId.ContentType, true));
        }

        /// <summary>
        /// Adds ChangeLog and Comments as siblings under baseElement, both sharing the same
        /// activation flag.
        /// </summary>
        internal static void AddDatesUsersAndCommentsOption(ReportOptionsElement baseElement, bool active = true)
        {
            baseElement.AddSubOption(new ReportOption(UiStrings.Global__Dates_and_Users.UiString(), ReportOptionId.ChangeLog, active));
            baseElement.AddSubOption(new ReportOption(UiStrings.Global__Comments.UiString(), ReportOptionId.Comments, active));
        }

        private static void AddContentOption(ReportOptionsElement baseElement, bool active = true)
        {
            baseElement.AddSubOption(new ReportOption(UiStrings.Global__Content.UiString(), ReportOptionId.Content, active));
        }

        /// <summary>
        /// The recursion stops after one step. Under a non-Quotations parent, this adds a
        /// Quotations node with ChangeLog and Comments active, Content inactive, and a nested call.
        /// Because that nested call's parent is the new Quotations node, it adds only a Hyperlinks
        /// leaf.
        /// </summary>
        private static void AddQuotationSubOption(ReportOptionsElement baseElement, bool active = true)
        {            
            var isHyperlinks = baseElement.Id == ReportOptionId.Quotations;
            var quotationsOpt = new ReportOption((isHyperlinks ? UiStrings.Global__Hyperlinks : UiStrings.Global__Quotations).UiString(), isHyperlinks ? ReportOptionId.Hyperlinks :  ReportOptionId.Quotations, active);
            baseElement.AddSubOption(quotationsOpt);
            if (!isHyperlinks)
            {
                AddDatesUsersAndCommentsOption(quotationsOpt);
                AddContentOption(quotationsOpt, false);
                AddQuotationSubOption(quotationsOpt, active);
            }
        }

        /// <summary>
        /// Adds a Tags node carrying the common code sub-options with their default activations.
        /// </summary>
        private static void AddCodesSubOption(ReportOptionsElement baseElement, bool active = true)
        {
            var codesOption = new ReportOption(UiStrings.Global__Codes.UiString(), ReportOptionId.Tags, active: active);
            baseElement.AddSubOption(codesOption);
            AddCodesCommonOptions(codesOption);
        }

        /// <summary>
        /// ChangeLog and Comments follow defaultActivations, while Groups is always added inactive.
        /// </summary>
        private static void AddCodesCommonOptions(ReportOptionsElement codesElement, bool defaultActivations = true)
        {
            AddDatesUsersAndCommentsOption(codesElement, defaultActivations);
            AddGroupsOption(codesElement, false);
        }

        /// <summary>
        /// Like AddCodesSubOption but with the TransitiveTags id, and its ChangeLog and Comments
        /// children start inactive.
        /// </summary>
        private static void AddTransitiveCodesSubOption(ReportOptionsElement baseElement, bool active = true)
        {
            var codesOption = new ReportOption(UiStrings.Global__Codes.UiString(),
                ReportOptionId.TransitiveTags, active: active);
            baseElement.AddSubOption(codesOption);
            AddCodesCommonOptions(codesOption, false);
        }

        /// <summary>
        /// Adds a Memos node whose ChangeLog, Comments and Content children start active and whose
        /// Groups child starts inactive.
        /// </summary>
        private static void AddMemosSubOption(ReportOptionsElement baseElement, bool active = true)
        {
            var memosOption = new ReportOption(UiStrings.Global__Memos.UiString(), ReportOptionId.Memos, active);
            baseElement.AddSubOption(memosOption);
            AddDatesUsersAndCommentsOption(memosOption);
            AddContentOption(memosOption);
            AddGroupsOption(memosOption, false);
        }

        /// <summary>
        /// Adds a single Groups leaf with no sub-options of its own.
        /// </summary>
        private static void AddGroupsOption(ReportOptionsElement baseElement, bool active = true)
        {
            var option = new ReportOption(UiStrings.Global__Groups.UiString(), ReportOptionId.Groups, active);
            baseElement.AddSubOption(option);
        }
    }
}
