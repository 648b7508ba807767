using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.MetaModel.ClassDefinitions
{
    /// <summary>
    /// The base type for all the class definitions that are based on tables with a name prefix.
    /// </summary>
    public class AbstractTableClassDefinition<TInstance> : DerivedClassDefinition<TInstance>
    {
        /// <summary>
        /// Gets the name of the table in the database.
        /// </summary>
        public readonly string TableName;

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractTableClassDefinition{TInstance}"/> class.
        /// </summary>
        /// <param name="baseClass">The base class of the class being defined in the new instance.</param>
        /// <param name="tableName">The short name of the table to use in the database.</param>
        public AbstractTableClassDefinition(ClassDefinition baseClass, string tableName)
            : base(baseClass)
        {
            // The table name must be non-null; an empty string is still accepted.
            Contract.RequiresNotNull(tableName, nameof(tableName));
            // The table name is fixed at construction and cannot change afterwards.
            TableName = tableName;
        }
    }
}
