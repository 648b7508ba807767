/*
 * Holds export data for a semantic domain and its codes: a color character, and a color copied
 * from the definition at construction. A domain model keeps one code model per code definition.
 * The code models are added through AddCodeDefinition and read back through GetCodeModel.
 */
using System.Collections.Generic;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2
{
    public class ICRSemantiDomainColorExportModel
    {
        private SemanticDomainDefinition Definition;
        public string? ColorCharacter { get; private set; }
        public Color Color { get; private set; }
        private Dictionary<CodeDefinition, ICRCodeColorExportModel?> CodeModels;

        public ICRSemantiDomainColorExportModel(SemanticDomainDefinition definition, string colorCharacter)
        {
            this.Definition = definition;
            ColorCharacter = colorCharacter;
            // Color is a value type, so this copy is taken once; later changes to the definition's
            // color are not reflected here.
            Color = definition.Color;
            CodeModels = new Dictionary<CodeDefinition, ICRCodeColorExportModel?>();
        }

        /// <summary>
        /// Returns null for a code that was never added; AddCodeDefinition only ever stores
        /// non-null models.
        /// </summary>
        public ICRCodeColorExportModel? GetCodeModel(CodeDefinition code)
        {
            if (CodeModels.ContainsKey(code))
            {
                return CodeModels[code];
            }
            else
            {
                return null;
            }
        }

        public void AddCodeDefinition(CodeDefinition definition, string colorCharacter)
        {
            // Indexer assignment replaces any earlier model for the same definition instead of
            // throwing on a duplicate.
            CodeModels[definition] = new ICRCodeColorExportModel(definition, colorCharacter);
        }
    }

    public class ICRCodeColorExportModel
    {
        private CodeDefinition Definition;
        public string? ColorCharacter;
        public Color Color;

        public ICRCodeColorExportModel(CodeDefinition definition, string colorCharacter)
        {
            this.Definition = definition;
            ColorCharacter = colorCharacter;
            // The color is captured as a value at construction, the same way the domain model
            // captures its own.
            Color = definition.Color;
        }
    }


}
