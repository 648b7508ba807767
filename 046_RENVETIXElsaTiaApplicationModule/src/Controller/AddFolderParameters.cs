/*
 * Carries the tags and the parent graph node as one value when a folder is added.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;
using yWorks.Graph;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Controller
{
    public struct AddFolderParameters
    {
        public IReadOnlyList<Tag> Tags { get; set; }
        public INode ParentNode { get; set; }
    }
}
