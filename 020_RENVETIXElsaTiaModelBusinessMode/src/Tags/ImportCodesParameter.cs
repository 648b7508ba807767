/*
 * Immutable settings bundle that ImportCodesAction reads in its constructor: file path,
 * header-skip flag, merge strategy, plus a success flag.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
	public class ImportCodesParameter
    {
        public bool Success { get; }
        public string ImportFilePath { get; }
        public bool IgnoreFirstLine { get; }
        public MergeStrategy MergeStrategy { get; }

        /// <summary>
        /// All four values are fixed here; the properties have no setters.
        /// </summary>
        public ImportCodesParameter(bool success, string path, bool ignore, MergeStrategy strategy)
        {
            this.Success = success;
            this.ImportFilePath = path;
            this.IgnoreFirstLine = ignore;
            this.MergeStrategy = strategy;
        }
    }
}
