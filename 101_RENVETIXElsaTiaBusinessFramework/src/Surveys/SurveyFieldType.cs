/*
 * Parses one header cell into a field category, a title and an optional comment. A leading marker
 * character chooses the category and is stripped; text without a known marker becomes a Code field
 * and keeps its whole text. The rest is split on "::" into title and comment, and IsToggleTrue
 * decides whether a toggle cell counts as set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys.Interchange;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys {
    public struct SurveyFieldType {
        private readonly SurveyFieldCategory category;
        private readonly string title;
        private readonly string comment;
        private static readonly string[] ToogleTrueValues = {
            "1",
            "yes", "ja", "true", "wahr",
            "x", "✅", "✔", "🔘"
        };
        private static readonly Dictionary<char, SurveyFieldCategory> CategoryMarkers = new Dictionary<char, SurveyFieldCategory> {
            {'<', SurveyFieldCategory.Ignore},
            {'!', SurveyFieldCategory.Name},
            {'^', SurveyFieldCategory.Author},
            {'&', SurveyFieldCategory.Date},
            {'~', SurveyFieldCategory.Comment},
            {'.', SurveyFieldCategory.Toggle},
            {':', SurveyFieldCategory.SingleSelect},
            {'#', SurveyFieldCategory.MultiSelect}
        };
        private static readonly string[] CommentMarker = {"::"};
        private Code _Code;

        public SurveyFieldCategory TypeCategory => this.category;
        public string Title => this.title;
        public string Comment => this.comment;

        public Code Code {
            get {
                // Only Code fields get a Code, built from the title and comment on first read;
                // every other category returns null.
                if (this.TypeCategory == SurveyFieldCategory.Code && this._Code == null) {
                    this._Code = new Code(this.Title, this.Comment);
                }
                return this._Code;
            }
        }

        /// <summary>
        /// Matching ignores only letter case: "YES" counts, but " yes" with a leading space or "y"
        /// does not, and null never matches.
        /// </summary>
        public static bool IsToggleTrue(string contents) => ToogleTrueValues.Any(value => value.Equals(contents, StringComparison.OrdinalIgnoreCase));

        public SurveyFieldType(string text) {
            this.comment = null!;
            this._Code = null!;
            this.title = "";
            // An empty header makes the column ignored, with an empty title and a null comment.
            if (text.Length == 0) {
                this.category = SurveyFieldCategory.Ignore;
            } else {
                char marker = text.ToCharArray()[0];
                string remainder = "";
                if (SurveyFieldType.CategoryMarkers.ContainsKey(marker)) {
                    this.category = SurveyFieldType.CategoryMarkers[marker];
                    remainder = text.Substring(1);
                } else {
                    this.category = SurveyFieldCategory.Code;
                    remainder = text;
                }

                string[] parts = remainder.Split(SurveyFieldType.CommentMarker, StringSplitOptions.None);
                // Only exactly one "::" splits the text: "#Colors::Pick all" gives title "Colors"
                // and comment "Pick all", while "a::b::c" keeps the whole remainder as the title
                // with no comment.
                if (parts.Length == 2) {
                    this.title = parts[0];
                    this.comment = parts[1];
                } else {
                    this.title = remainder;
                }
            }
        }
    }
}
