using System;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// Encoded instruction data.
    /// </summary>
    internal struct EncodedInstruction : IEquatable<EncodedInstruction>
    {
        /// <summary>
        /// The instruction type is folded into the low bits of the first int value.
        /// </summary>
        internal uint _Value0;

        /// <summary>
        /// The instruction type.
        /// </summary>
        public InstructionType InstructionType
        {
            get
            {
                // The low 4 bits hold the type, so at most 16 instruction types can be encoded.
                return (InstructionType)(_Value0 & 0xfu);
            }
            set
            {
                // Only the type bits are replaced, so the packed Value3 in the upper 28 bits
                // survives whichever is set first.
                _Value0 = (_Value0 & ~0xfu) | (uint)value;
            }
        }

        /// <summary>
        /// Maximum encodable value (inclusive) for <see cref="Value3"/>.
        /// </summary>
        public const int MaxValue3 = 0x7fffffe;    // 2^27 - 2

        /// <summary>
        /// Maximum encodable value (inclusive) for <see cref="Value3U"/>.
        /// </summary>
        public const uint MaxValue3U = 0xffffffe;  // 2^28 - 2

        /// <summary>
        /// Minimum encodable value (inclusive) for <see cref="Value3"/>.
        /// </summary>
        public const int MinValue3 = -0x8000000;    // -(2^27)

        /// <summary>
        /// A signed integer data value in instruction data.
        /// </summary>
        public int Value3
        {
            get
            {
                // The arithmetic shift on the signed value sign-extends, so a stored -1
                // (0xfffffff0 with type 0) reads back as -1.
                return unchecked((int)_Value0) >> 4;
            }
            set
            {
                // Values outside the range would lose their top bits in the shift and not
                // round-trip.
                if (value > MaxValue3 || value < MinValue3)
                {
                    throw new ArgumentOutOfRangeException();
                }

                // The shift drops the sign bits above bit 31; the low 4 bits still keep the type.
                _Value0 = (_Value0 & 0xfu) | unchecked((uint)(value << 4));
            }
        }

        /// <summary>
        /// An unsigned integer data value in instruction data.
        /// </summary>
        public uint Value3U
        {
            get
            {
                // The logical shift on the unsigned field gives zero fill, so Value3 and Value3U
                // read the same bits differently.
                return _Value0 >> 4;
            }
            set
            {
                if (value > MaxValue3U)
                {
                    throw new ArgumentOutOfRangeException();
                }

                // Example: 5 << 4 = 0x50, combined with the type in the low nibble.
                _Value0 = (_Value0 & 0xfu) | (value << 4);
            }
        }

        /// <summary>
        /// Value 1 in instruction data.
        /// </summary>
        public int Value1 { get; set; }

        /// <summary>
        /// Value 2 in instruction data.
        /// </summary>
        public int Value2 { get; set; }

        /// <summary>
        /// Construct an instruction with the specified instruction type.
        /// </summary>
        public EncodedInstruction(InstructionType type)
            : this()
        {
            this.InstructionType = type;
        }

        /// <summary>
        /// Construct an instruction with the specified instruction type and integer value.
        /// </summary>
        public EncodedInstruction(InstructionType type, int value1)
            : this()
        {
            this.InstructionType = type;
            this.Value1 = value1;
        }

        /// <summary>
        /// Construct an instruction with the specified instruction type and integer values.
        /// </summary>
        public EncodedInstruction(InstructionType type, int value1, int value2)
            : this()
        {
            this.InstructionType = type;
            this.Value1 = value1;
            this.Value2 = value2;
        }

        /// <summary>
        /// Construct an instruction with the specified instruction type and integer values.
        /// </summary>
        public EncodedInstruction(InstructionType type, int value1, int value2, int value3)
            : this()
        {
            this.InstructionType = type;
            this.Value1 = value1;
            this.Value2 = value2;
            // Value3 and Value3U share the same bits, so an instruction uses one or the other,
            // never both.
            this.Value3 = value3;
        }

        /// <summary>
        /// Construct an instruction with the specified instruction type and unsigned integer values.
        /// </summary>
        public EncodedInstruction(InstructionType type, int value1, int value2, uint value3)
            : this()
        {
            this.InstructionType = type;
            this.Value1 = value1;
            this.Value2 = value2;
            this.Value3U = value3;
        }

        public override int GetHashCode()
        {
            // The value must stay consistent with Equals, which compares the same three fields.
            return this._Value0.GetHashCode() ^ this.Value1 ^ this.Value2;
        }

        public bool Equals(EncodedInstruction other)
        {
            return this._Value0 == other._Value0 && this.Value1 == other.Value1 && this.Value2 == other.Value2;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is EncodedInstruction))
            {
                return false;
            }

            return this.Equals((EncodedInstruction)obj);
        }

        public static bool operator ==(EncodedInstruction left, EncodedInstruction right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(EncodedInstruction left, EncodedInstruction right)
        {
            return !left.Equals(right);
        }
    }
}
