namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    /// <summary>Record property conflicts between two entities.</summary>
    public struct MergedProperty
    {
        /// <summary>Type of conflict.</summary>
        public string MergeType;
        /// <summary>Conflict value for master.</summary>
        public string MasterValue;
        /// <summary>Conflict value for import.</summary>
        public string ImportValue;
        /// <summary>Additional CSS class for master value cell.</summary>
        public string MasterStyle;
        /// <summary>Additional CSS class for import value cell.</summary>
        public string ImportStyle;

        /// <summary>Record a property change in a conflict.</summary>
        /// <param name="type">Type of conflict.</param>
        /// <param name="masterValue">Value of master entity.</param>
        /// <param name="importValue">Value of import entity.</param>
        /// <param name="masterStyle">Style for master cell.</param>
        /// <param name="importStyle">Style for import cell.</param>
        public MergedProperty(MergeConflictType type, string masterValue, string importValue, string masterStyle, string importStyle)
        {
            // The conflict type is stored only as its localised label, so the struct keeps no enum
            // value to compare or sort by later.
            this.MergeType = new MergeResultHelper().CreateConflictTerm(type);
            this.MasterValue = masterValue;
            this.ImportValue = importValue;
            // The style strings are CSS class names taken from DetermineTableCellStyle.
            this.MasterStyle = masterStyle;
            this.ImportStyle = importStyle;
        }
    }
}
