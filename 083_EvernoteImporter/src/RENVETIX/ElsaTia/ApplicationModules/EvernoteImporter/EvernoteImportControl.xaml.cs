/*
 * Shows Evernote notebooks as a checkable tree and reports which resources the user checked,
 * grouped by their notes. SetNotebooks must run before GetCheckedNodes, because it creates the
 * view model that the tree binds to and that GetCheckedNodes walks.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.EvernoteImporter;

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.EvernoteExport;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;

/// <summary>
/// Interaction logic for EvernoteImportControl.xaml
/// </summary>
public partial class EvernoteImportControl : UserControl
{
    /// <summary>
    /// Stays unset until SetNotebooks assigns it, and GetCheckedNodes reads it without a null
    /// check.
    /// </summary>
    private EvernoteImportViewModel Model = null!;

    public EvernoteImportControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Sets the notebooks as root nodes in the tree view
    /// </summary>
    public void SetNotebooks(IUiService uiService, EvernoteExportClient client, List<Notebook> notebooks, List<string> supportedFileTypes)
    {
        InitializeComponent();
        // Replaces any earlier model, so a second call rebinds the tree to the new notebooks.
        Model = new(uiService, client, notebooks, supportedFileTypes);
        EvernoteTree.DataContext = Model;
    }

    /// <summary>
    /// Retrieves the checked notes in the treeview
    /// </summary>
    internal Dictionary<Note, List<IResource>> GetCheckedNodes()
    {
        // A note appears only if at least one of its resources is checked, so nothing checked
        // gives an empty dictionary.
        Dictionary<Note, List<IResource>> result = [];
        foreach (var notebook in Model.Notebooks)
        {
            foreach (EvernoteImportTreeViewModel child in notebook.Children)
            {
                // Only the notebook, note, resource nesting is searched, and children of other
                // types are skipped.
                if (child is NoteViewModel noteVM)
                {
                    foreach (EvernoteImportTreeViewModel grandChild in noteVM.Children)
                    {
                        if (grandChild is ResourceViewModel resource)
                        {
                            if (resource.IsChecked!.Value)
                            {
                                // Two checked resources under one note give one entry with a
                                // two-item list, in tree order.
                                if (result.ContainsKey(noteVM.Note))
                                {
                                    result[noteVM.Note].Add(resource.Resource!);
                                }
                                else
                                {
                                    List<IResource> resources = [resource.Resource!];
                                    result.Add(noteVM.Note, resources);
                                }
                            }
                        }
                    }
                }
            }
        }
        return result;
    }
}
