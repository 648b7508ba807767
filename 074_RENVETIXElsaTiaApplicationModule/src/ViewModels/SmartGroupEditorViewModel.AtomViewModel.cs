/*
 * Specializes the generic atom view model for ProjectLibraryObject, adding nothing but
 * constructors that pass the atom, an optional parent term component and the editor view model
 * through to the base class.
 */
using System.Windows;

using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
    public class AtomViewModel: AtomViewModel<ProjectLibraryObject>
    {
        /// <summary>
        /// Creates an atom with no parent by chaining to the three-argument constructor with a null
        /// parent.
        /// </summary>
        public AtomViewModel(AtomicTerm<ProjectLibraryObject> atom, ViewModel<ProjectLibraryObject> editorViewModel)
            : this(atom, null, editorViewModel)
        {
        }

        public AtomViewModel(AtomicTerm<ProjectLibraryObject> atom, TermComponentViewModel<ProjectLibraryObject> parent, ViewModel<ProjectLibraryObject> editorViewModel)
            : base(atom, parent, editorViewModel)
        {
        }
    }
}
