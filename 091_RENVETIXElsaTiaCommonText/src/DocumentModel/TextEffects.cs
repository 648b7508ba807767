using System;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
	/// <summary>
	/// Character effects beyond font style and underline: strike-through and super- or subscript.
	/// </summary>
	public readonly struct TextEffects : IEquatable<TextEffects>
	{
		/// <summary>
		/// No strike-through, normal script; equals default(TextEffects).
		/// </summary>
		public static readonly TextEffects None = new TextEffects(StrikeTrough.None, Script.Normal);

		/// <summary>
		/// Gets the strike-through of the text.
		/// </summary>
		public StrikeTrough StrikeTrough { get; }

		/// <summary>
		/// Gets whether the text is normal, superscript or subscript.
		/// </summary>
		public Script Script { get; }

		/// <summary>
		/// Initializes a new <see cref="TextEffects"/> value.
		/// </summary>
		public TextEffects(StrikeTrough strikeTrough, Script script)
		{
			StrikeTrough = strikeTrough;
			Script = script;
		}

		/// <inheritdoc />
		public bool Equals(TextEffects other) => StrikeTrough == other.StrikeTrough && Script == other.Script;

		/// <inheritdoc />
		public override bool Equals(object obj) => obj is TextEffects other && Equals(other);

		/// <inheritdoc />
		public override int GetHashCode() => (int)StrikeTrough ^ ((int)Script << 4);

		public static bool operator ==(TextEffects left, TextEffects right) => left.Equals(right);

		public static bool operator !=(TextEffects left, TextEffects right) => !left.Equals(right);

		/// <inheritdoc />
		public override string ToString() => "StrikeTrough: " + StrikeTrough + ", Script: " + Script;
	}
}
