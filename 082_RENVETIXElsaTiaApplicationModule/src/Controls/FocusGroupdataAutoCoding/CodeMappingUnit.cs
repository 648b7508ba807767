/*
 * Pairs a speaker and code with its tag, an exists flag and the document locations collected for
 * it.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding
{
    using System.Collections.Generic;
    using RENVETIX.ElsaTia.Model.CoreModel;

    public class CodeMappingUnit
    {
        private List<LocationDocumentItem> codeLocations = new();

        public string Speaker { get; set; }

        public string Code { get; set; }

        public bool CodeExists { get; set; }

        public Tag Tag { get; set; }

        /// <summary>
        /// Exposes the one backing list, so callers add locations to it in place.
        /// </summary>
        public List<LocationDocumentItem> Locations => this.codeLocations;
    }
}
