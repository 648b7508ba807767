/*
 * Reads a variable definition from an exchange-file element. The base entity fields are set first,
 * then the typeOfVariable attribute is mapped onto the variable type enumeration. From is the
 * entry point: it creates an empty instance and fills it through InitFrom.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;

public class QDPXVariable : QDPXEntity
{
    public static string XMLElementName = "Variable".NlsNeutral();

    public override string XmlElementName => XMLElementName;

    public QDPXVariableType VariableType { get; private set; }

    public QDPXVariable()
        : base()
    {
    }

    /// <summary>
    /// Base initialisation runs first so the shared entity properties are set before the type is
    /// read. VariableType is assigned only here, since its setter is private.
    /// </summary>
    protected override void InitFrom(SSDXElement entityElement, ProjectBundle projectBundle)
    {
        base.InitFrom(entityElement, projectBundle);

        var textualType = entityElement.GetStringAttributeNamed("typeOfVariable".NlsNeutral());
        VariableType = GetVariableType(textualType);
    }

    internal static QDPXVariable From(SSDXElement projectElement, ProjectBundle projectBundle)
    {
        var qdpxVariable = new QDPXVariable();
        qdpxVariable.InitFrom(projectElement, projectBundle);
        return qdpxVariable;
    }

    /// <summary>
    /// Matches the attribute text exactly and case-sensitively. A missing attribute gives
    /// Unspecified, while a present but unrecognised value such as "text" or "String" gives
    /// Unknown, so callers can tell an absent type from an unsupported one.
    /// </summary>
    private static QDPXVariableType GetVariableType(string textualType)
    {
        if (textualType == null)
        {
            return QDPXVariableType.Unspecified;
        }

        switch (textualType)
        {
            case "Text":
                {
                    return QDPXVariableType.Text;
                }
            case "Boolean":
                {
                    return QDPXVariableType.Boolean;
                }
            case "Integer":
                {
                    return QDPXVariableType.Integer;
                }
            case "Float":
                {
                    return QDPXVariableType.Float;
                }
            case "Date":
                {
                    return QDPXVariableType.Date;
                }
            case "DateTime":
                {
                    return QDPXVariableType.DateTime;
                }
        }

        return QDPXVariableType.Unknown;
    }
}
