// Stand-in for the numbering-list helper of the rich-text model (DevExpress.XtraRichEdit.Model):
// template codes, which tell list levels made from different templates apart.
using System;
using System.Linq;

namespace DevExpress.XtraRichEdit.Model
{
	/// <summary>Helpers for the numbering lists of a document model.</summary>
	public static class NumberingListHelper
	{
		private static readonly Random Random = new Random();

		/// <summary>A positive template code that no list level of <paramref name="documentModel"/> has yet.</summary>
		public static int GenerateNewTemplateCode(DocumentModel documentModel)
		{
			var used = documentModel.AbstractNumberingLists.SelectMany(list => list.Levels).Select(level => level.ListLevelProperties.TemplateCode).ToHashSet();
			int code;
			lock (Random)
			{
				do
				{
					code = Random.Next(1, int.MaxValue);
				}
				while (used.Contains(code));
			}
			return code;
		}
	}
}
