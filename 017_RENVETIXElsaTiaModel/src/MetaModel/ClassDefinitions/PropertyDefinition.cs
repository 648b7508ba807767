using System;
using System.Linq;
using System.Linq.Expressions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Model.MetaModel.ClassDefinitions
{
    /// <summary>
    /// Base class for the different kinds of data types.
    /// </summary>
    public abstract class DataType
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DataType"/> class.
        /// </summary>
        protected DataType()
        {
        }

        /// <summary>
        /// Gets the <see cref="PrimaryKeyDataType"/> single instance.  Combined PropertyDefinition instances are
        /// constructed with this data type to indicate that it is a primary key value.
        /// </summary>
        public static readonly PrimaryKeyDataType PrimaryKeyDataType = new PrimaryKeyDataType();
        /// <summary>
        /// Gets the <see cref="ForeignKeyDataType"/> single instance.  Combined PropertyDefinition instances are
        /// constructed with this data type to indicate that it is a foreign key value.
        /// </summary>
        public static readonly ForeignKeyDataType ForeignKeyDataType = new ForeignKeyDataType();
        /// <summary>
        /// Gets the <see cref="Int32DataType"/> single instance.  PropertyDefinition instances are
        /// constructed with this data type to indicate that dthe value has integer type.
        /// </summary>
        public static readonly Int32DataType Int32DataType = new Int32DataType();
        /// <summary>
        /// Gets the <see cref="Int64DataType"/> single instance.  PropertyDefinition instances are
        /// constructed with this data type to indicate that the value has 64-bit integer type.
        /// </summary>
        public static readonly Int64DataType Int64DataType = new Int64DataType();
        /// <summary>
        /// Gets the <see cref="StringDataType"/> single instance.  PropertyDefinition instances are
        /// constructed with this data type to indicate that it is a string value
        /// </summary>
        public static readonly StringDataType StringDataType = new StringDataType();
        /// <summary>
        /// Gets the <see cref="BooleanDataType"/> single instance.  PropertyDefinition instances are
        /// constructed with this data type to indicate that it is a integer with values 0 and 1.
        /// </summary>
        public static readonly BooleanDataType BooleanDataType = new BooleanDataType();
        /// <summary>
        /// Gets the <see cref="DateTimeDataType"/> single instance.  PropertyDefinition instances are
        /// constructed with this data type to indicate that it is a DateTime value
        /// </summary>
        public static readonly DateTimeDataType DateTimeDataType = new DateTimeDataType();
    }

    /// <summary>
    /// Base class for the different kinds of data types that are not key types.
    /// </summary>
    /// <typeparam name="TType"></typeparam>
    public abstract class DataType<TType> : DataType
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DataType"/> class.
        /// </summary>
        protected DataType()
        {
        }
    }

    /// <summary>
    /// Base class for the data types of key properties.
    /// </summary>
    public abstract class KeyDataType : DataType<Guid>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="KeyDataType"/> class.
        /// </summary>
        protected KeyDataType()
        {
        }
    }

    /// <summary>
    /// Defines a primary key data type.
    /// </summary>
    public class PrimaryKeyDataType : KeyDataType
    {
        /// <summary>
        /// Creates a new instance of the <see cref="PrimaryKeyDataType"/> class. This is internal and may only be called from within the assembly, which includes the <see cref="DataType"/> class.
        /// </summary>
        internal PrimaryKeyDataType()
        {
        }
    }

    /// <summary>
    /// Defines a foreign key data type.
    /// </summary>
    public class ForeignKeyDataType : KeyDataType
    {
        /// <summary>
        /// Creates a new instance of the <see cref="ForeignKeyDataType"/> class. This is internal and may only be called from within the assembly, which includes the <see cref="DataType"/> class.
        /// </summary>
        internal ForeignKeyDataType()
        {
        }
    }

    /// <summary>
    /// Defines a 32-bit integer data type.
    /// </summary>
    public class Int32DataType : DataType<int>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="Int32DataType"/> class. This is internal and may only be called from within the assembly, which includes the <see cref="DataType"/> class.
        /// </summary>
        internal Int32DataType()
        {
        }
    }

    /// <summary>
    /// Defines a 64-bit integer data type.
    /// </summary>
    public class Int64DataType : DataType<Int64>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="Int64DataType"/> class. This is internal and may only be called from within the assembly, which includes the <see cref="DataType"/> class.
        /// </summary>
        internal Int64DataType()
        {
        }
    }

    /// <summary>
    /// Defines a single value real number data type.
    /// </summary>
    public class SingleType : DataType<Single>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SingleType"/> class. This is internal and may only be called from within the assembly, which includes the <see cref="DataType"/> class.
        /// </summary>
        internal SingleType()
        {
        }
    }

    /// <summary>
    /// Defines a double precision real number data type.
    /// </summary>
    public class DoubleType : DataType<Double>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DoubleType"/> class. This is internal and may only be called from within the assembly, which includes the <see cref="DataType"/> class.
        /// </summary>
        internal DoubleType()
        {
        }
    }

    /// <summary>
    /// Defines string data type.
    /// </summary>
    public class StringDataType : DataType<string>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="StringDataType"/> class. This is internal and may only be called from within the assembly, which includes the <see cref="DataType"/> class.
        /// </summary>
        internal StringDataType()
        {
        }
    }

    /// <summary>
    /// Defines a boolean data type.
    /// </summary>
    public class BooleanDataType : DataType<bool>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="BooleanDataType"/> class. This is internal and may only be called from within the assembly, which includes the <see cref="DataType"/> class.
        /// </summary>
        internal BooleanDataType()
        {
        }
    }

    /// <summary>
    /// Defines a date-time data type.
    /// </summary>
    public class DateTimeDataType : DataType<DateTime>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DateTimeDataType"/> class. This is internal and may only be called from within the assembly, which includes the <see cref="DataType"/> class.
        /// </summary>
        internal DateTimeDataType()
        {
        }
    }

    /// <summary>
    /// Defines a binary data type.
    /// </summary>
    public class ByteArrayDataType : DataType<byte[]>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="ByteArrayDataType"/> class. This is internal and may only be called from within the assembly, which includes the <see cref="DataType"/> class.
        /// </summary>
        internal ByteArrayDataType()
        {
        }
    }

    /// <summary>
    /// Defines an enum data type.
    /// </summary>
    public class EnumDataType : DataType<int>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="EnumDataType"/> class. This is internal and may only be called from within the assembly, which includes the <see cref="DataType"/> class.
        /// </summary>
        internal EnumDataType()
        {
        }
    }
}
