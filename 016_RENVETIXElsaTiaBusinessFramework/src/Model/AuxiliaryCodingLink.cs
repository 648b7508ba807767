using System;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;

/// <summary>
/// Represents an auxiliary coding link used during especially v1.0 logbook conversions where coding is derived from comments.
/// </summary>
// Used in v1.0 Logbook conversion where we do not have real Codings, but instead have to create pseudo-Codings,
// derived from a Comment with a tag.
public class AuxiliaryCodingLink
{
    /// <summary>
    /// Each instance gets a new Guid, so two links for the same code and quotation stay distinct.
    /// </summary>
    public Guid Guid { get; } = Guid.NewGuid();

    public Tag Code { get; }
    public Quotation Quotation { get; }
    public User Creator { get; }
    /// <summary>
    /// Local time at construction, not the time of the comment it derives from.
    /// </summary>
    public DateTime Created { get; } = DateTime.Now;

    public AuxiliaryCodingLink(Tag code, Quotation quotation, User creator)
    {
        Code = code;
        Quotation = quotation;
        Creator = creator;
    }
}
