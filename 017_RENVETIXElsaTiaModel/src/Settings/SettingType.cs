
/*
 * Internal codes, numbered from one, for a setting's stored value type; five scalar types each
 * take three codes: single, array, nullable.
 */
namespace RENVETIX.ElsaTia.Model.Settings
{
    internal enum SettingType
    {
        Integer = 1,
        IntegerArray = 2,
        NullableInteger = 3,

        LargeInteger = 4,
        LargeIntegerArray = 5,
        NullableLargeInteger = 6,

        Double = 7,
        DoubleArray = 8,
        NullableDouble = 9,

        Boolean = 10,
        BooleanArray = 11,
        NullableBoolean = 12,

        DateTime = 13,
        DateTimeArray = 14,
        NullableDateTime = 15,

        /// <summary>
        /// String has no nullable code, and Enum has no array code.
        /// </summary>
        String = 16,
        StringArray = 17,

        Enum = 18,
        NullableEnum = 19,

        ValueDictionary = 20,

        Entity = 21,
        EntityArray = 22
    }
}
