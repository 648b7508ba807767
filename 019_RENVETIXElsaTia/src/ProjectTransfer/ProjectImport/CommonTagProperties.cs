/*
 * Holds the values read for one tag during project import, filled through internal setters by code
 * in this assembly; the nullable order and flag properties can stay null, so readers must handle
 * an unset value.
 */
namespace RENVETIX.ElsaTia.ProjectTransfer.ProjectImport
{
    using Common;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.ProjectImport;
    using System.Collections.Generic;

    internal class CommonTagProperties
    {
        public string Id { get; internal set; }
        public ProjectImportEntityProperties EntityProps { get; internal set; }
        public IReadOnlyCollection<SSDXElement> CommentElements { get; internal set; }
        public ColorDefinition ColorDefinition { get; internal set; }
        public double? Order { get; internal set; }
        public EffectiveType EffectiveType { get; internal set; }
        public bool? AllowAdHocValues { get; internal set; }
        public bool? MutuallyExclusive { get; internal set; }

        public string VariableTypeString { get; internal set; }
        public string VariableValueString { get; internal set; }
        public string QueryTermId { get; internal set; }
    }
}
