using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.MetaModel.ClassDefinitions
{
    /// <summary>
    /// Class used to define a root class in the application model.
    /// </summary>
    public class RootClassDefinition<TInstance> : ClassDefinition<TInstance>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RootClassDefinition{TInstance}"/> class.
        /// </summary>
        /// <param name="model">The model containing this definition.</param>
        public RootClassDefinition(ModelDefinition model) : base(model)
        {
        }
    }
}
