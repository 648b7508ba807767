/*
 * Labels converted text chunks; the image processor here emits only Normal chunks.
 */
#region

using JetBrains.Annotations;

#endregion

// ReSharper disable once CheckNamespace
namespace RENVETIX.ElsaTia.EvernoteExport.ENMLtoHTML
{
  [PublicAPI]

  internal enum ChunckType
  {
    Normal,
    Pre,
    Image,
    LinkedContent
  }
}
