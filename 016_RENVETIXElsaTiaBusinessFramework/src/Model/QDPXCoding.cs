/*
 * Models a QDPX Coding element that ties one code, by GUID, to the entity being coded. A coding
 * can be built from a model Link, from a pseudo-coding taken from a comment tag, or from an XML
 * element. The XML path sets CodeId from a CodeRef.
 */
using RENVETIX.ElsaTia.Common;
using System;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;

/// <summary>
/// Represents a QDPX coding element, linking a code to a source or selection, including metadata and relationships.
/// </summary>
public class QDPXCoding : QDPXEntity
{
    public static string XMLElementName = "Coding".NlsNeutral();
    public override string XmlElementName => XMLElementName;

    public QDPXEntity CodedQDPXEntity { get; set; }
    public Guid CodeId { get; set; } = Guid.Empty;
    public Link Link { get; set; }

    /// <summary>
    /// The Link variant delegates the shared metadata to InitWith.
    /// </summary>
    public QDPXCoding(QDPXEntity codedQDPXEntity, Link link)
    {
        CodedQDPXEntity = codedQDPXEntity;
        Link = link;
        InitWith(link);
    }

    /// <summary>
    /// Copies the auxiliary link's GUID, code id, creator id and creation time. Link stays null in
    /// this variant.
    /// </summary>
    public QDPXCoding(QDPXEntity codedQDPXEntity, AuxiliaryCodingLink link)
    {
        Guid = link.Guid;
        CodedQDPXEntity = codedQDPXEntity;
        CodeId = link.Code.Id;
        CreatingUser = link.Creator.Id;
        CreationDateTime = link.Created;
    }

    /// <summary>
    /// A CodeRef without targetGUID leaves CodeId unchanged, Guid.Empty by default. When there are
    /// several CodeRefs, the last valid one wins.
    /// </summary>
    protected override bool ProcessSubElement(SSDXElement subElement, ProjectBundle projectBundle)
    {
        if (base.ProcessSubElement(subElement, projectBundle))
            return true;

        if (subElement.Name.Equals("CodeRef".NlsNeutral()))
        {
            var codeGuid = subElement.GetGuidAttribute("targetGUID".NlsNeutral());
            if (codeGuid.HasValue)
                CodeId = codeGuid.Value;
            return true;
        }

        return false;
    }

    internal static QDPXCoding From(SSDXElement codingElement, QDPXEntity codedQDPXEntity, ProjectBundle projectBundle)
    {
        // The cast picks the Link overload over the AuxiliaryCodingLink one, which a bare null
        // could not choose between.
        var coding = new QDPXCoding(codedQDPXEntity, (Link)null);
        coding.InitFrom(codingElement, projectBundle);
        return coding;
    }
}
