/*
 * Identifies a tag kind by its EffectiveType, so link rules can declare which tag kinds they
 * accept as sources, as the code-quotation rules do through SourceKindKeys. Six shared instances
 * cover the types. Equality and hashing use only Type, so a newly built key with the same type
 * equals the shared one.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    internal class CodeTypeLinkKindKey : LinkKindKey
    {
        public static readonly CodeTypeLinkKindKey Independent = new CodeTypeLinkKindKey(EffectiveType.Independent);
        public static readonly CodeTypeLinkKindKey Folder = new CodeTypeLinkKindKey(EffectiveType.Folder);
        public static readonly CodeTypeLinkKindKey Category = new CodeTypeLinkKindKey(EffectiveType.Category);
        public static readonly CodeTypeLinkKindKey CategoryValue = new CodeTypeLinkKindKey(EffectiveType.CategoryValue);
        public static readonly CodeTypeLinkKindKey Variable = new CodeTypeLinkKindKey(EffectiveType.Variable);
        public static readonly CodeTypeLinkKindKey VariableValue = new CodeTypeLinkKindKey(EffectiveType.VariableValue);

        public CodeTypeLinkKindKey(EffectiveType type)
        {
            Type = type;
        }

        public EffectiveType Type { get;  }

        public override bool Equals(LinkKindKey other)
        {
            var otherType = other as CodeTypeLinkKindKey;
            // A key of another LinkKindKey subclass, or null, is never equal.
            return otherType != null && Type == otherType.Type;
        }

        public override int GetHashCode() => Type.GetHashCode();
    }
}
