using System.Collections.Generic;
using System.Windows;

using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
    /// <summary>
    /// This class implements both <see cref="EmptyTermView"/>'s view logic and interaction logic.
    /// &nbsp;
    /// This ViewModel does NOT interact with the query engine.
    /// </summary>
    public class EmptyTermViewModel<T> : TermComponentViewModel<T> where T : ProjectLibraryObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmptyTermViewModel"/> class.
        /// </summary>
        /// <param name="term">The atomic term upon which this instance is presented.</param>
        /// <param name="editorViewModel">The <see cref="QueryEditorViewModel"/> upon which this instance is presented.</param>
        public EmptyTermViewModel(TermComponent<T> term, ViewModel<T>? editorViewModel) : base(term, editorViewModel)
        {
        }

        /// <summary>
        /// An empty term always evaluates to the empty set, so it contributes nothing to an
        /// enclosing query.
        /// </summary>
        public override ISet<T> EvaluateQuery()
        {
            return new HashSet<T>();
        }

        internal override void OnDragEnter(DragEventArgs e)
        {
            EditorViewModel?.OnTermComponentDragEnter(this, e);
        }

        internal override void OnDragOver(DragEventArgs e)
        {
            EditorViewModel?.OnTermComponentDragOver(this, e);
        }

        internal override void OnDrop(DragEventArgs e)
        {
            // Unlike the drag enter and over handlers, a drop first runs the base handling, then
            // forwards to the editor.
            base.OnDrop(e);
            EditorViewModel?.OnTermComponentDrop(this, e);
        }

    }
}
