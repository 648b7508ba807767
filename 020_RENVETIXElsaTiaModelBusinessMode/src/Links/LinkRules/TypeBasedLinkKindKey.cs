/*
 * Link kind key identified by a non-null Type. Two keys are equal only when both are
 * TypeBasedLinkKindKey with the same Type, and the hash follows that Type.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules {
  internal sealed class TypeBasedLinkKindKey : LinkKindKey {
    public Type Type { get; }

    public TypeBasedLinkKindKey(Type type) {
      Contract.RequiresNotNull(type, nameof(type));

      Type = type;
    }

    public override bool Equals(LinkKindKey other) {
      return other is TypeBasedLinkKindKey other2 && Type == other2.Type;
    }

    public override int GetHashCode() {
      return Type.GetHashCode();
    }
  }
}
