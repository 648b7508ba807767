/*
 * Holds the model text of one text fragment, split into parts, and an offset counting leading
 * characters that are no longer valid. Setting the text resets it to a single part, while changing
 * the offset or replacing the parts walks them in order and disables parts lying fully inside the
 * offset. Emptiness checks and encoding see only enabled parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.RtfModel {

	public class TextualContentRepresentation {

		#region Constructor

		public TextualContentRepresentation(RtfTextFragment textFragment, string modelText) {
			TextFragment = textFragment;
			ModelText = modelText;
		}

		#endregion

		/// <summary>
		/// The RtfFragment that created this TextualContentRepresentation
		/// Null if the TextFragment is EmbeddedObject, HardLineBreak, Html, PageBreak, Tab
		/// </summary>
		public RtfTextFragment TextFragment { get; private set; }

		private string _ModelText;
		public string ModelText {
			get { return _ModelText; }
			private set {
				_ModelText = value;
				// Setting the text always resets Parts to a single part covering the whole string,
				// discarding any earlier split; a non-zero current offset is then applied to it.
				Parts = new List<TextualContentRepresentationPart>() { new TextualContentRepresentationPart(this, 0, value) };
				if (_ModelOffset != 0) UpdateOffsetOnParts();
			}
		}

		private int _ModelOffset;
		public int ModelOffset {
			get { return _ModelOffset; }
			private set {
				// Parts are recomputed only when the offset actually changes.
				if (_ModelOffset != value) {
					_ModelOffset = value;
					UpdateOffsetOnParts();
				}
			}
		}

		internal List<TextualContentRepresentationPart> Parts { get; set; }

        public TextualContentRepresentationPart RemovedBreakPartAtEnd { get; private set; }

		/// <summary>
		/// For example, 12 characters with offset 5 give 7.
		/// </summary>
		public int ValidModelTextLength { get { return ModelText == null ? 0 : ModelText.Length - ModelOffset; } }

		public int ModelTextLength { get { return ModelText == null ? 0 : ModelText.Length; } }
		public bool IsTerminatedByVerticalTab {
			get { return (RemovedBreakPartAtEnd ?? Parts.Last()).IsTerminatedByVerticalTab; }
		}

		public void ReinitializeModelText(string modelText) {
			ModelText = modelText;
		}

		/// <summary>
		/// Example with part lengths 3, 4 and 5 and offset 5: the first part is disabled, the
		/// second is enabled with offset 2 and the third with offset 0. A zero-length part is
		/// disabled whenever the remaining offset is not negative.
		/// </summary>
		private void UpdateOffsetOnParts() {
			int remainingOffset = ModelOffset;

			foreach (var part in Parts) {
				int originalOffset = remainingOffset;
				bool originalOffsetNegative = remainingOffset < 0;
				
				remainingOffset -= part.ModelTextLength;
				part.IsEnabled = remainingOffset < 0;

				if (part.IsEnabled) {
					if (!originalOffsetNegative)
						part.ModelOffset = originalOffset;
					else
						part.ModelOffset = 0;
				}
			}
		}

		public void ChangeModelOffset(int newOffset) {
			ModelOffset = newOffset;
		}

		public void WhithAllEnabledPartsDoWhile(Func<TextualContentRepresentationPart, bool> action) {
			foreach(var part in Parts) {
				if (!part.IsEnabled) continue;
				if (!action(part)) return;
			}
		}

		/// <summary>
		/// Stops at the first enabled part that is not empty and returns false; returns true when
		/// every enabled part is empty or none is enabled.
		/// </summary>
		public bool IsEmpty() {
			bool answer = true;
			WhithAllEnabledPartsDoWhile((part) => { answer = part.IsEmpty(); return answer; });
			return answer;
		}

		public void EncodeTextUsing(Func<string, string> encodingFunction) {
			WhithAllEnabledPartsDoWhile((part) => { part.EncodeTextUsing(encodingFunction); return true; });
		}

		/// <summary>
		/// Each old part goes through origPartAction; newParts is then copied into a fresh list and
		/// the current offset is reapplied.
		/// </summary>
		public void ReorganizeParts(Action<TextualContentRepresentationPart> origPartAction, IEnumerable<TextualContentRepresentationPart> newParts) {
			foreach (var origPart in Parts) {
				origPartAction(origPart);
			}
			Parts = new List<TextualContentRepresentationPart>(newParts);
			UpdateOffsetOnParts();
		}

        internal void RemoveBreakAtEnd() {
			TextualContentRepresentationPart cleanedPart = Parts.LastOrDefault();
			if (cleanedPart == null || !cleanedPart.SpecifiesBreak) return;

			// Fields are written directly so that the ModelText setter does not collapse the
			// remaining parts into one.
			_ModelText = _ModelText.Substring(0, _ModelText.Length - cleanedPart.ModelTextLength);
			Parts.Remove(cleanedPart);

            RemovedBreakPartAtEnd = cleanedPart;
            // Clamps to the shortened text without recomputing parts: a length of 10 minus a
            // 2-character break gives 8, so offset 9 becomes 8.
            _ModelOffset = Math.Min(ModelOffset, ModelTextLength);
		}

		internal void EnsureStandardParagraphBreak() {
			TextualContentRepresentationPart part = Parts.LastOrDefault();
			if (part == null) return;

			part.EnsureStandardParagraphBreak();
		}

	}
}
