using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.MetaModel.ClassDefinitions
{
    /// <summary>
    /// Class used to define a class in the application model that derives from another model class.
    /// </summary>
    /// <typeparam name="TInstance">Class instance type of the concrete model class being defined.</typeparam>
    public class DerivedClassDefinition<TInstance> : ClassDefinition<TInstance>
    {
        /// <summary>
        /// Gets the definition of the class that the defined class derives from.
        /// </summary>
        public readonly ClassDefinition BaseClass;

        /// <summary>
        /// Initializes a new instance of the <see cref="DerivedClassDefinition{TInstance}"/> class.
        /// </summary>
        /// <param name="baseClass">The base class definition; the new definition belongs to its model.</param>
        public DerivedClassDefinition(ClassDefinition baseClass)
            : base(baseClass?.Model)
        {
            // The model check of the base constructor runs first, so a null base class fails there.
            Contract.RequiresNotNull(baseClass, nameof(baseClass));
            BaseClass = baseClass;
        }
    }
}
