/*
 * Reads a QDPX Case element into plain collections of GUIDs and variable values, to be resolved
 * later against codes, documents and quotations. Each sub-element goes first to the base entity
 * handling. Only then are the four reference kinds of a case checked.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;

/// <summary>
/// Represents a QDPX case element, including associated codes, documents, quotations, and variable values.
/// </summary>
public class QDPXCase : QDPXEntity
{
    public static string XMLElementName = "Case".NlsNeutral();
    public override string XmlElementName => XMLElementName;

    /// <summary>
    /// The GUID lists are public mutable fields. Variable values are exposed only as a read-only
    /// enumeration of the private list.
    /// </summary>
    public List<Guid> CodeIds = new List<Guid>();
    private List<QDPXVariableValue> _VariableValues = new List<QDPXVariableValue>();
    public IEnumerable<QDPXVariableValue> VariableValues => _VariableValues;
    public List<Guid> DocumentIds = new List<Guid>();
    public List<Guid> QuotationIds = new List<Guid>();

    public QDPXCase()
    {
    }

    /// <summary>
    /// A recognised reference element with no targetGUID is still reported as handled, but nothing
    /// is recorded. Duplicate references are kept, because nothing here checks for repeats.
    /// </summary>
    protected override bool ProcessSubElement(SSDXElement subElement, ProjectBundle projectBundle)
    {
        if (base.ProcessSubElement(subElement, projectBundle))
            return true;

        if (subElement.Name.Equals("CodeRef".NlsNeutral()))
        {
            var targetId = subElement.GetGuidAttribute("targetGUID".NlsNeutral());
            if (targetId.HasValue)
                CodeIds.Add(targetId.Value);

            return true;
        }

        if (subElement.Name.Equals("VariableValue".NlsNeutral()))
        {
            // Each VariableValue element becomes a QDPXVariableValue via its own factory and is
            // added in document order.
            var variableValue = QDPXVariableValue.From(subElement, projectBundle);
            _VariableValues.Add(variableValue);
            return true;
        }

        if (subElement.Name.Equals("SourceRef".NlsNeutral()))
        {
            var targetId = subElement.GetGuidAttribute("targetGUID".NlsNeutral());
            if (targetId.HasValue)
                DocumentIds.Add(targetId.Value);

            return true;
        }

        if (subElement.Name.Equals("SelectionRef".NlsNeutral()))
        {
            var targetId = subElement.GetGuidAttribute("targetGUID".NlsNeutral());
            if (targetId.HasValue)
                QuotationIds.Add(targetId.Value);

            return true;
        }

        // Returning false tells the caller this sub-element is not a case reference.
        return false;
    }

    /// <summary>
    /// Creates an empty case and fills it through InitFrom.
    /// </summary>
    internal static QDPXCase From(SSDXElement projectElement, ProjectBundle projectBundle)
    {
        var project = new QDPXCase();
        project.InitFrom(projectElement, projectBundle);

        return project;
    }
}
