/*
 * Wraps a column definition as a checkable list item for the export dialog, where the check state
 * marks the column for export. It has no entity, so Entity is always null.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers;


public class ExcelExportColumnModel : CheckableViewModel, IEntityViewModel
{
    public ExcelExportColumnDefinition Definition { get; }

    public ExcelExportColumnModel(ExcelExportColumnDefinition definition) : base(null)
    {
        Definition = definition;
    }

    public string DisplayName => Definition.DisplayName;

    public Entity Entity => null;
}
