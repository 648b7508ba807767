/*
 * Reads one variable value from an exchange-file element: the id of the referenced variable, and
 * the value as raw text together with the type implied by the element that carried it. Each
 * sub-element goes to the base entity first, and only the ones it leaves unclaimed are checked
 * here. From creates the instance and runs InitFrom, which drives ProcessSubElement.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;

public class QDPXVariableValue : QDPXEntity
{
    public static string XMLElementName = "VariableValue".NlsNeutral();

    public override string XmlElementName => XMLElementName;

    /// <summary>
    /// Stays Guid.Empty when no VariableRef element is read, or when the one read has no targetGUID
    /// attribute.
    /// </summary>
    public Guid VariableId { get; set; } = Guid.Empty;

    public QDPXVariable Variable { get; set; }

    /// <summary>
    /// Holds the unparsed element content; nothing here converts it to the type named in
    /// ExpectedVariableType.
    /// </summary>
    public string TextualValue { get; set; }

    public QDPXVariableType ExpectedVariableType;

    public QDPXVariableValue()
        : base()
    {
    }

    /// <summary>
    /// Returning true means the element was consumed, so callers stop trying other handlers. A
    /// VariableRef is consumed even when its targetGUID is missing. When several value elements
    /// appear, the last one read sets both TextualValue and ExpectedVariableType; for example, an
    /// IntegerValue followed by a TextValue leaves the type as Text.
    /// </summary>
    protected override bool ProcessSubElement(SSDXElement subElement, ProjectBundle projectBundle)
    {
        if (base.ProcessSubElement(subElement, projectBundle))
        {
            return true;
        }

        if (subElement.Name.Equals("VariableRef".NlsNeutral()))
        {
            var idAttribute = subElement.GetGuidAttribute("targetGUID".NlsNeutral());
            if (idAttribute != null)
            {
                VariableId = idAttribute.Value;
            }
            return true;
        }

        if (subElement.Name.Equals("TextValue".NlsNeutral()))
        {
            TextualValue = subElement.GetStringContent();
            ExpectedVariableType = QDPXVariableType.Text;
            return true;
        }

        if (subElement.Name.Equals("BooleanValue".NlsNeutral()))
        {
            TextualValue = subElement.GetStringContent();
            ExpectedVariableType = QDPXVariableType.Boolean;
            return true;
        }

        if (subElement.Name.Equals("IntegerValue".NlsNeutral()))
        {
            TextualValue = subElement.GetStringContent();
            ExpectedVariableType = QDPXVariableType.Integer;
            return true;
        }

        if (subElement.Name.Equals("FloatValue".NlsNeutral()))
        {
            TextualValue = subElement.GetStringContent();
            ExpectedVariableType = QDPXVariableType.Float;
            return true;
        }

        if (subElement.Name.Equals("DateValue".NlsNeutral()))
        {
            TextualValue = subElement.GetStringContent();
            ExpectedVariableType = QDPXVariableType.Date;
            return true;
        }

        if (subElement.Name.Equals("DateTimeValue".NlsNeutral()))
        {
            TextualValue = subElement.GetStringContent();
            ExpectedVariableType = QDPXVariableType.DateTime;
            return true;
        }

        return false;
    }

    internal static QDPXVariableValue From(SSDXElement variableValueElement, ProjectBundle projectBundle)
    {
        var qdpxVariableValue = new QDPXVariableValue();
        qdpxVariableValue.InitFrom(variableValueElement, projectBundle);
        return qdpxVariableValue;
    }
}
