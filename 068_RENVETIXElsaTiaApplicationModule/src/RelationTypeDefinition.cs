/*
 * Holds a relation type's name, color and line type, set once in the constructor. Nothing else in
 * the class calls the private setters, so the values stay as constructed.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    public class RelationTypeDefinition
    {
        #region Public Constructors

        public RelationTypeDefinition(string name, ColorDefinition color, LineTypeItem lineType)
        {
            RelationTypeName = name;
            Color = color;
            LineType = lineType;
        }

        #endregion Public Constructors

        #region Public Properties

        public string RelationTypeName { get; private set; }

        public ColorDefinition Color { get; private set; }

        public LineTypeItem LineType { get; private set; }

        #endregion Public Properties
    }
}
