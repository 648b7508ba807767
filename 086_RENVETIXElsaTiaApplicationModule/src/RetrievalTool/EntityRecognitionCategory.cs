using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    /// <summary>
    /// One kind of named entity that the entity recognition page offers: its label, the name shown
    /// to the user, the short type name that new code names end with, and a description.
    /// </summary>
    public class EntityRecognitionCategory
    {
        public EntityRecognitionCategory(Label category, string displayName, string typeName, string description)
        {
            Category = category;
            DisplayName = displayName;
            TypeName = typeName;
            Description = description;
        }

        /// <summary>
        /// The label that the recognizer gives entities of this kind.
        /// </summary>
        public Label Category { get; private set; }

        /// <summary>
        /// The name shown to the user, e.g. "Person".
        /// </summary>
        public string DisplayName { get; private set; }

        /// <summary>
        /// The short type name, e.g. "Pers".
        /// </summary>
        public string TypeName { get; private set; }

        /// <summary>
        /// What the category holds, shown as tooltip.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// The name of the code category that suggested codes of this kind go into.
        /// </summary>
        public string CategoryName => DisplayName;
    }
}
