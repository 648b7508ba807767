/*
 * One piece of a text representation's model text, located by an offset from its fragment's start.
 * ModelOffset marks how many leading characters are no longer valid, and the Valid members work on
 * the rest. The text is normalized to form C on demand, and IndexAnomalies records where
 * normalization changed lengths so positions can be mapped. Changing the model text clears the
 * normalized and encoded caches; changing only the offset clears the encoded text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;

namespace RENVETIX.RtfModel
{
	public class TextualContentRepresentationPart : IAddressableRtfModelPart
	{
		public bool IsEnabled = true;
		public TextualContentRepresentation TextRepresentation { get; private set; }
		readonly private int OriginalOffsetToTextRepresentation;

		private String _ModelText;

		public String ModelText
		{
			get
			{
				return _ModelText;
			}
			private set
			{
				_ModelText = value;
				// Also runs in the constructor, so a new part starts with no normalized or encoded
				// text cached.
				OnModelTextChanged();
			}
		}

		public int ModelTextLength
		{
			get { return ModelText == null ? 0 : ModelText.Length; }
		}

		private int _ModelOffset;

		public int ModelOffset
		{
			get
			{
				return _ModelOffset;
			}
			internal set
			{
				bool changed = _ModelOffset != value;
				_ModelOffset = value;
				// Moving the offset changes ValidModelText, so the encoded text, which was made
				// from it, is dropped.
				if (changed) OnValidTextChanged();
			}
		}

		public bool SpecifiesVTBreak()
		{
			return ModelText != null && ModelText.Length == 1
				 && ModelText[0].Equals(CharacterConstants.VerticalTab);
		}

		public int ValidModelTextLength
		{
			// With ModelText "abcdef" and ModelOffset 2, this is 4 and ValidModelText is "cdef".
			get { return ModelText == null ? 0 : ModelText.Length - ModelOffset; }
		}

		private KeyValuePair<int, int>[] _IndexAnomalies = null;

		private void OnModelTextChanged()
		{
			_NormalizedText = null;
			OnValidTextChanged();
		}

		private void OnValidTextChanged()
		{
			ResetEncodedText();
		}

		private String _NormalizedText;

		public bool SpecifiesBreak
		{
			get;
			private set;
		}

		public String ValidModelText
		{
			get { return ModelOffset == 0 || ModelText == null ? ModelText : ModelText.Substring(ModelOffset); }
		}

		public bool IsTerminatedByVerticalTab
		{
			get
			{
				return !string.IsNullOrEmpty(_ModelText) &&
					ModelText.Last() == CharacterConstants.VerticalTab;
			}
		}

		internal void EnsureStandardParagraphBreak()
		{
			if (!IsTerminatedByVerticalTab) return;
			char[] clearModelText = ModelText.ToCharArray();
			clearModelText[clearModelText.Length - 1] = CharacterConstants.CR;
			// Going through the setter resets the cached normalized and encoded text.
			ModelText = new String(clearModelText);
		}

		public String ValidNormalizedText
		{
			get
			{
				String modelText = ValidModelText;
				if (modelText == null) return null;
				return NormalizeText(modelText);
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public String NormalizedText
		{
			get
			{
				if (_NormalizedText == null) CacheNormalizedText();
				return _NormalizedText;
			}
		}

		private void CacheNormalizedText()
		{
			if (ModelText == null) return;
			_NormalizedText = NormalizeText(ModelText);
			// Anomalies from the previous text no longer match, so they are rebuilt on the next
			// read.
			ResetIndexAnomalies();
		}

		private void ResetIndexAnomalies()
		{
			IndexAnomalies = null;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public KeyValuePair<int, int>[] IndexAnomalies
		{
			get
			{
				if (_IndexAnomalies == null) InitializeIndexAnomalies();
				// With no model text nothing is cached, and an empty array is returned each time.
				return _IndexAnomalies ?? new KeyValuePair<int, int>[0];
			}
			private set
			{
				_IndexAnomalies = value;
			}
		}

		/// <summary>
		/// KeyValuePair: Key=anomalyIndex, 
		/// Value=anomalyLength where negative lenght signalises that a character
		/// of the original decribing string has been omitted in the normalized string and positives
		/// respectively.
		/// </summary>
		private void InitializeIndexAnomalies()
		{
			if (ModelText == null || NormalizedText == null) return;
			if (ModelText == NormalizedText)
			{
				_IndexAnomalies = new KeyValuePair<int, int>[0];
			}
			else
			{
				List<KeyValuePair<int, int>> anomalies = new List<KeyValuePair<int, int>>();
				int originalPosition = 0;
				// Both strings are walked by text element. Anomalies are measured on the whole
				// ModelText, not just the valid part.
				TextElementEnumerator modelTextEnumerator = StringInfo.GetTextElementEnumerator(ModelText);
				TextElementEnumerator normalizedTextEnumerator = StringInfo.GetTextElementEnumerator(NormalizedText);
				while (modelTextEnumerator.MoveNext())
				{
					normalizedTextEnumerator.MoveNext();
					String modelTextElement = modelTextEnumerator.GetTextElement();
					originalPosition += modelTextElement.Length;
					String normalizedTextElement = normalizedTextEnumerator.GetTextElement();
					int lengthDifference = normalizedTextElement.Length - modelTextElement.Length;
					if (lengthDifference == 0) continue;
					// For model "e" followed by U+0301, one element of 2 chars, NFC gives "é" of 1
					// char: difference -1, originalPosition 2, so the entry is (1, -1), the
					// model-text index of the dropped char.
					int anomalyPosition = lengthDifference < 0 ? originalPosition + lengthDifference : originalPosition;
					anomalies.Add(new KeyValuePair<int, int>(anomalyPosition, lengthDifference));
				}
				IndexAnomalies = anomalies.ToArray();
			}
		}

		public String EncodedText { get; private set; }

		public int OriginalStartIndex
		{
			// The part's offset counts from the start of its fragment. With a fragment start of
			// 100 and an offset of 5, this is 105; a ModelOffset of 2 gives a valid start of 107,
			// and 4 valid chars give a valid end of 111.
			get { return TextRepresentation.TextFragment.OriginalStartIndex + OriginalOffsetToTextRepresentation; }
		}

		public int ValidStartIndex
		{
			get { return OriginalStartIndex + ModelOffset; }
		}

		public int ValidEndIndex
		{
			get { return ValidStartIndex + ValidModelTextLength; }
		}

		public RtfParagraph BaseParagraph
		{
			get { return TextRepresentation.TextFragment.BaseParagraph; }
		}

		public TextualContentRepresentationPart(TextualContentRepresentation textRepresentation, int partOffset, String modelText)
		{
			TextRepresentation = textRepresentation;
			OriginalOffsetToTextRepresentation = partOffset;
			ModelText = modelText;
		}

		internal bool IsEmpty()
		{
			// Text that encodes to nothing counts as empty even if model text remains.
			if (EncodedText != null && EncodedText.Length == 0) return true;
			return ValidModelTextLength == 0;
		}

		private void ResetEncodedText()
		{
			EncodedText = null;
		}

		internal void EncodeTextUsing(Func<string, string> encodingFunction)
		{
			// Encoding happens once until a text or offset change resets EncodedText.
			if (EncodedText != null) return;
			EncodedText = encodingFunction(ValidNormalizedText);
			InitializeIndexAnomalies();
		}

		private static string NormalizeText(string incommingText)
		{
			return incommingText.Normalize(NormalizationForm.FormC);
		}

		public static TextualContentRepresentationPart NewBreak(TextualContentRepresentation textRepresentation, int partOffset, string modelBreakText)
		{
			TextualContentRepresentationPart breakPart = new TextualContentRepresentationPart(textRepresentation, partOffset, modelBreakText);
			// Only parts made here report SpecifiesBreak; the constructor leaves it false.
			breakPart.SpecifiesBreak = true;
			return breakPart;
		}
	}
}
