/*
 * Names which document a merge targets: A, B, or either.
 */
namespace RENVETIX.ElsaTia.Common.Text.Versioning.Merging
{
   public enum MergeTarget
   {
      DocumentA,
      DocumentB,
      DocumentAorB
   }
}
