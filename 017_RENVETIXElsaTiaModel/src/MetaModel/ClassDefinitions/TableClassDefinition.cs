using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.MetaModel.ClassDefinitions
{
    /// <summary>
    /// Defines a class that is persisted to a table in the Mouldable Class Model.
    /// </summary>
    /// <typeparam name="TInstance">Instance class of the class or view being defined.</typeparam>
    public class TableClassDefinition<TInstance> : DerivedClassDefinition<TInstance>
    {
        /// <summary>
        /// Gets the name of the table persisted.
        /// </summary>
        public readonly string TableName;

        /// <summary>
        /// Initializes a new instance of the <see cref="TableClassDefinition{TInstance}"/> class.
        /// </summary>
        /// <param name="baseClass">The base class definition of this class definition.</param>
        /// <param name="tableName">The name of the table in the database.</param>
        public TableClassDefinition(ClassDefinition baseClass, string tableName)
            : base(baseClass)
        {
            // Only null is rejected, so an empty table name still passes this check.
            Contract.RequiresNotNull(tableName, nameof(tableName));
            // TableName is readonly; the definition always maps to the one table given here.
            TableName = tableName;
        }
    }
}
