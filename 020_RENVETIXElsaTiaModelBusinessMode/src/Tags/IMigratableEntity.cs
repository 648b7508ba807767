namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    using System;

    // resolving Tags always requires knowledge of the name, the full name taking hierarchy into account is only applied to code
    // hierarchies. The full name is also used when exporting the reduced excel model
    public interface IMigratableEntity
    {
        Guid Id { get; }

        /// <summary>
        /// The only settable member; the others are read-only.
        /// </summary>
        string ConformingName { get; set; }

        string HierarchicalName { get; }

        string Description { get; }
    }
}
