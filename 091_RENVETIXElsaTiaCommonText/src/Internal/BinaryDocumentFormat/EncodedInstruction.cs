/*
 * Packs one instruction into three 32-bit words. The type sits in the low 4 bits of _Value0, and a
 * 28-bit signed or unsigned value sits in the bits above it. Value1 and Value2 are plain integers.
 * Equality and hashing use all three stored words.
 */
using System;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal struct EncodedInstruction : IEquatable<EncodedInstruction>
{
    /// <summary>
    /// Range checks for the 28-bit field: signed values are accepted from -0x8000000 to 0x7FFFFFE,
    /// and unsigned values up to 0xFFFFFFE.
    /// </summary>
    public const int MaxValue3 = 0x7FFFFFE;
    public const uint MaxValue3U = 0xFFFFFFE;
    public const int MinValue3 = -0x8000000;

    internal UInt32 _Value0;

    public InstructionType InstructionType
    {
        // Only the low four bits are read as the type, so any Value3 bits above them are ignored
        // here.
        get { return (InstructionType) ( _Value0 & 15 ); }
        set
        {
            // Clears the old type bits before ORing in the new type, which keeps Value3 intact.
            _Value0 &= ~(UInt32) 15;
            _Value0 |= (UInt32) value;
        }
    }

    public int Value3
    {
        // Casting to int before shifting makes the shift arithmetic, so the sign comes back. For
        // example, storing -1 leaves 0xFFFFFFF0 plus the type bits, and this getter reads it back
        // as -1.
        get { return (int) _Value0 >> 4; }
        set
        {
            if ( value > MaxValue3 || value < MinValue3 )
                throw new ArgumentOutOfRangeException();

            // Keeps only the four type bits, so the old value is dropped before the new one is
            // shifted in.
            _Value0 &= 15;
            _Value0 |= (UInt32) value << 4;
        }
    }

    public uint Value3U
    {
        // Unsigned shift, so the top 28 bits read back with no sign extension.
        get { return _Value0 >> 4; }
        set
        {
            if ( value > MaxValue3U )
                throw new ArgumentOutOfRangeException();

            _Value0 &= 15;
            _Value0 |= value << 4;
        }
    }

    public Int32 Value1 { get; set; }

    public Int32 Value2 { get; set; }

    public EncodedInstruction( InstructionType type )
    {
        // Zeroes every field, including _Value0, so the setters below start from an empty word.
        this = new EncodedInstruction();
        InstructionType = type;
    }

    public EncodedInstruction( InstructionType type, int value1 )
    {
        this = new EncodedInstruction();
        InstructionType = type;
        Value1 = value1;
    }

    public EncodedInstruction( InstructionType type, int value1, int value2 )
    {
        this = new EncodedInstruction();
        InstructionType = type;
        Value1 = value1;
        Value2 = value2;
    }

    public EncodedInstruction( InstructionType type, int value1, int value2, int value3 )
    {
        this = new EncodedInstruction();
        InstructionType = type;
        Value1 = value1;
        Value2 = value2;
        Value3 = value3;
    }
    
    public EncodedInstruction( InstructionType type, int value1, int value2, uint value3 )
    {
        this = new EncodedInstruction();
        InstructionType = type;
        Value1 = value1;
        Value2 = value2;
        Value3U = value3;
    }

    /// <summary>
    /// XOR of the three stored words, so instances that compare equal also hash equal.
    /// </summary>
    public override int GetHashCode() => (int) this._Value0.GetHashCode() ^ this.Value1 ^ this.Value2;

    public bool Equals( EncodedInstruction other )
    {
        return this._Value0 == other._Value0 && this.Value1 == other.Value1 && this.Value2 == other.Value2;
    }

    public override bool Equals( Object obj ) => obj is EncodedInstruction && this.Equals( (EncodedInstruction) obj );

    public static bool operator ==( EncodedInstruction left, EncodedInstruction right ) => left.Equals( right );

    public static bool operator !=( EncodedInstruction left, EncodedInstruction right ) => !left.Equals( right );
}
