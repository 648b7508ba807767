/*
 * Collects everything one test data generation run produces for a project: the media providers per
 * content type, the created documents, quotations, memos, codes and groups, the links of each
 * kind, and per-step timing statistics. The quotation steps read QuotationDistribution from it to
 * learn how many quotations of each type to create.
 */
using System.Collections.Generic;

using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media;
using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Quotations;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation
{
    internal class Result
    {
        public Result(Model.CoreModel.Project project)
        {
            Project = project;
        }

        public Model.CoreModel.Project Project { get; }

        /// <summary>
        /// Unlike the lists, this is an assignable field. The quotation steps take their iteration
        /// counts from it, such as AudioQuotations or GeoQuotations, so it needs to hold the
        /// intended counts before they run.
        /// </summary>
        public DistributeQuotationsStep.QuotationDistribution QuotationDistribution;

        /// <summary>
        /// Each list starts empty and its reference is readonly, so steps add to these lists rather
        /// than replacing them.
        /// </summary>
        public readonly List<MediumProvider> TextMedia = new List<MediumProvider>();

        public readonly List<MediumProvider> PdfMedia = new List<MediumProvider>();

        public readonly List<MediumProvider> GraphicMedia = new List<MediumProvider>();

        public readonly List<MediumProvider> AudioMedia = new List<MediumProvider>();

        public readonly List<MediumProvider> VideoMedia = new List<MediumProvider>();

        public readonly List<Model.CoreModel.Document> Documents = new List<Model.CoreModel.Document>();

        public readonly List<Model.CoreModel.Quotation> Quotations = new List<Model.CoreModel.Quotation>();

        public readonly List<Model.CoreModel.Memo> Memos = new List<Model.CoreModel.Memo>();

        /// <summary>
        /// Codes are stored with the Tag model type and code groups with TagGroup.
        /// </summary>
        public readonly List<Model.CoreModel.Tag> Codes = new List<Model.CoreModel.Tag>();

        public readonly List<Model.CoreModel.Groups.DocumentGroup> DocumentGroups = new List<Model.CoreModel.Groups.DocumentGroup>();

        public readonly List<Model.CoreModel.Groups.TagGroup> CodeGroups = new List<Model.CoreModel.Groups.TagGroup>();

        public readonly List<Model.CoreModel.Groups.MemoGroup> MemoGroups = new List<Model.CoreModel.Groups.MemoGroup>();

        /// <summary>
        /// Links are kept in separate lists by the kinds of items they join, each named by its two
        /// ends; e.g. MemoQuotationLinks joins memos to quotations.
        /// </summary>
        public readonly List<Model.CoreModel.Link> CodeCodeLinks = new List<Model.CoreModel.Link>();

        public readonly List<Model.CoreModel.Link> MemoCodeLinks = new List<Model.CoreModel.Link>();

        public readonly List<Model.CoreModel.Link> MemoMemoLinks = new List<Model.CoreModel.Link>();

        public readonly List<Model.CoreModel.Link> MemoQuotationLinks = new List<Model.CoreModel.Link>();

        public readonly List<Model.CoreModel.Link> QuotationQuotationLinks = new List<Model.CoreModel.Link>();

        public readonly List<Model.CoreModel.Link> CodeQuotationLinks = new List<Model.CoreModel.Link>();

        /// <summary>
        /// Each entry records a step's name, its elapsed time and the number of items it affected.
        /// </summary>
        public readonly List<StepResult> ExecutionStatistics = new List<StepResult>();

        /// <summary>
        /// The constructor fixes all three values and the properties are get-only, so a recorded
        /// entry cannot change afterwards.
        /// </summary>
        public class StepResult
        {
            public StepResult(string name, System.TimeSpan time, int items)
            {
                Name = name;
                Time = time;
                ItemsAffected = items;
            }

            public string Name { get; }

            public System.TimeSpan Time { get; }

            public int ItemsAffected { get; }
        }
    }
}
