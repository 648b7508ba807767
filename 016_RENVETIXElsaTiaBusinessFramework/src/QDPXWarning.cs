/*
 * Base type for warnings raised during QDPX import and export, with a title and a severity. It
 * also has helpers that turn model or QDPX entities into short names for messages.
 */
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange;

/// <summary>
/// Represents warning information that occurs during import/export processes in the QDAPX project exchange.
/// </summary>
public abstract class QDPXWarning : ValidationWarning
{
    public string Title { get; protected set; }
        
    /// <summary>
    /// Null gives null. A Document becomes "D" plus its number and name; for example, number 3
    /// named Interview gives "D3 Interview". A Quotation uses FullDisplayName, and any other entity
    /// uses Name.
    /// </summary>
    public static string GetDisplayName(Entity entity)
    {
        if (entity == null) return null;
        if (entity is Document)
            return string.Format("D{0} {1}".NlsNeutral(), (entity as Document).Number, (entity as Document).Name);
        if (entity is Quotation)
            return (entity as Quotation).FullDisplayName;
        return entity.Name;
    }

    public static string GetDisplayName(QDPXEntity entity)
    {
        if (entity == null) return null;
        return entity.Name;
    }
        
    /// <summary>
    /// Subclasses keep Medium unless they assign another severity.
    /// </summary>
    public QDPXWarningSeverity Severity { get; protected set; } = QDPXWarningSeverity.Medium;
}
