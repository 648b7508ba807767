/*
 * Holds a relation type's name together with the colour and line type used for it. The constructor
 * copies its three arguments unchanged into public fields, which callers can still reassign.
 */
using NLog;

using RENVETIX.ElsaTia.Model.CoreModel;


namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Links;
    
    public class RelationTypeDefinition
    {
        #region Public Properties
        public string RelationTypeName;              
        public ColorDefinition Color;
        public LineTypeItem FormalProperty;
        #endregion Public Properties
        #region Constructor

        public RelationTypeDefinition(string name, ColorDefinition color, LineTypeItem line)
        {
            this.RelationTypeName = name;
            this.Color = color;
            this.FormalProperty = line;
        }
        #endregion
    }
