/*
 * Wraps a project model for display; ToString returns the Id and adds the quoted Name only when it
 * is not empty, for example P1 - "Main", or just P1.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal.LibraryTextConvertReportViewer;

using System.Windows;

internal class ProjectEntryViewModel : DependencyObject
{
    public ProjectModel ProjectModel { get; }

    public ProjectEntryViewModel(ProjectModel projectModel) => ProjectModel = projectModel;

    public override string ToString()
    {
        var result = ProjectModel.Id;

        if (!string.IsNullOrEmpty(ProjectModel.Name))
            result = string.Format("{0} - \"{1}\"", result, ProjectModel.Name);

        return result;
    }

}
