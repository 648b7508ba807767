/*
 * Exception carrying a short message plus an optional extended description, with factory methods
 * that build both texts for specific model inconsistencies.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;

namespace RENVETIX.ElsaTia.CoreFramework.Exceptions
{
  public class ModelInconsistencyException : ExceptionWithAdditionalDescription
  {
    public ModelInconsistencyException(string message, string extendedMessage) : base(message, extendedMessage)
    {
    }

    public ModelInconsistencyException(string message) : this(message, null)
    {
    }

    public static ModelInconsistencyException CrossLibraryReference(object item, object referencingItem)
    {
      var message = "Project library objects may not reference project library objects in another library.";
      // Only the extended text names the two items, through their ToString output.
      var extended = "Project library objects may not reference project library objects in another library." + $" ({item}) references ({referencingItem})";
      return new ModelInconsistencyException(message, extended);
    }

    /// <summary>
    /// A null set yields empty names in both texts. The extended message is left out when the type
    /// name equals the ToString text. Example: a set of type Folder whose ToString returns "Folder
    /// X" gets "Folder" in the message and "Folder X" in the extended one.
    /// </summary>
    public static ModelInconsistencyException AlreadyAddedToDifferentOneToManyRelationShipSet(object newOwnerSet)
    {
      var ownerName = newOwnerSet == null ? string.Empty : newOwnerSet.GetType().Name;
      var ownerToString = newOwnerSet == null ? string.Empty : newOwnerSet.ToString();
      var template = "Object already belongs to a parent/child relationship. Cannot also add it to a collection belonging to {0}.";
      var message = string.Format(template, ownerName);
      return ownerName == ownerToString ? 
        new ModelInconsistencyException(message) : 
        new ModelInconsistencyException(message, string.Format(template, ownerToString));
    }
  }
}
