/*
 * Declares a split-code tool contract whose only member exposes the Tag that the tool operates on.
 */
using RENVETIX.ElsaTia.Model;
using System.Windows;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System.Linq.Expressions;

namespace RENVETIX.ElsaTia.UI.Services
{
    public interface ISplitCodeTool
    {
        Tag Tag { get; }
    }
}
