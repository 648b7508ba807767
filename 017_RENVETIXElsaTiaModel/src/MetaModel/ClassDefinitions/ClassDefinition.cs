using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.MetaModel.ClassDefinitions
{
    /// <summary>
    /// Defines metadata about a class in the model. This is a base class for root classes and derived classes.
    /// </summary>
    public abstract class ClassDefinition
    {
        /// <summary>
        /// Gets the application model containing the class definition.
        /// </summary>
        public readonly ModelDefinition Model;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassDefinition"/> class.
        /// </summary>
        /// <param name="model">Application model containing this class definition.</param>
        internal ClassDefinition(ModelDefinition model)
        {
            // Every class definition must belong to a model, so Model is never null on a
            // constructed instance.
            Contract.RequiresNotNull(model, nameof(model));
            // Model is readonly and assigned here, before any derived constructor body runs.
            Model = model;
        }
    }

    /// <summary>
    /// Defines metadata about a class in the model. This is a base class for the <see cref="RootClassDefinition{TInstance}"/> and the <see cref="DerivedClassDefinition{TInstance}"/> class.
    /// </summary>
    /// <typeparam name="TInstance">Class instance type of a concrete model class being defined.</typeparam>
    public abstract class ClassDefinition<TInstance> : ClassDefinition
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClassDefinition{TInstance}"/> class.
        /// </summary>
        /// <param name="model">The model containing this definition.</param>
        public ClassDefinition(ModelDefinition model) : base(model)
        {
        }
    }
}
