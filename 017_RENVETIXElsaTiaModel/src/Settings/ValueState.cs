/*
 * State of a setting value: Unserialized is zero, followed by NotPresent and Present.
 */
namespace RENVETIX.ElsaTia.Model.Settings
{
    public enum ValueState
    {
        Unserialized = 0x00,
        NotPresent = 0x01,
        Present = 0x02,
    }
}
