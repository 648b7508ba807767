/*
 * Serialises a nullable Time as a Boolean presence flag, followed by its Int64 value only when
 * present. ReadTimeOrNull reads the same layout back, so the two must stay in step: null takes one
 * byte and a value takes nine.
 */
using System.IO;
using MediaFoundation;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions
{
    public static class Extensions
    {
        public static void Write(this BinaryWriter self, Time? value)
        {
            Contract.RequiresNotNull(self, "self");
            self.Write(value.HasValue);
            if (value.HasValue)
            {
                self.Write(value.Value.Value);
            }
        }

        public static Time? ReadTimeOrNull(this BinaryReader self)
        {
            Contract.RequiresNotNull(self, "self");
            bool valueExists = self.ReadBoolean();
            if (!valueExists) return null;
            return new Time(self.ReadInt64());
        }
    }
}
