/*
 * Models a directed, typed link between two project entities and keeps the link records on both
 * endpoints in step with it. Static factories validate nulls, the relation category and tag rules,
 * construct the link, and then tell the source and target about each other. GetCreateLinkAction
 * picks a factory from runtime types, and CheckLinking returns the same kinds of failures as
 * exception objects, so Flip and RestoreDeletedProperties can test a pair before changing it.
 * Delete clears every reference and then notifies both former endpoints. Each reference is stored
 * as an id plus an object reference in the nested Properties storage, resolved through the
 * repository cache.
 */
#pragma warning disable 108
#pragma warning disable 114

namespace RENVETIX.ElsaTia.Model.CoreModel
{
    using RENVETIX.ElsaTia.CoreFramework;
    using RENVETIX.ElsaTia.CoreFramework.Definitions;
    using RENVETIX.ElsaTia.CoreFramework.Model;
    using RENVETIX.ElsaTia.CoreFramework.Transactions;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.Definitions;
    using RENVETIX.ElsaTia.Model.IntegrityCheck;
    using RENVETIX.ElsaTia.Model.Visiting;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading;
    using RENVETIX.ElsaTia.Core.Common;

    [InternalDoNotObfuscate]
    public partial class Link : Entity
    {
        /// <summary>
        /// Reports any of the four references that points at a deleted object, under the names
        /// given here. primaryRelationReachable is passed to the base check and to every reference
        /// check unchanged.
        /// </summary>
        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            // The base check runs first, so findings for inherited references come before those
            // for this link's own references.
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Project, "Project");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, RelationType, "RelationType");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Source, "Source");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Target, "Target");
        }

        /// <summary>
        /// Both endpoint-type properties read through the endpoint object, so they throw
        /// NullReferenceException once that endpoint is null, for example after Delete has run.
        /// </summary>
        public EntityType SourceType => Source.EntityType;

        public EntityType TargetType => Target.EntityType;

        public override EntityType EntityType => EntityType.Link;

        /// <summary>
        /// Used for materialized instances: it passes Guid.Empty as the id and no author or owner,
        /// and it assigns none of the four references.
        /// </summary>
        private Link() : base(InstantiationReason.Materialization, Guid.Empty, null, null, null)
        {
        }

        /// <summary>
        /// Creates a link of the given relation type from source to target, with a new id when id
        /// is null. Links carry no name. The factories check the pairing before they call this.
        /// </summary>
        private Link(Project project, RelationType relationType, Entity source, Entity target, User author, User owner, Guid? id)
            : base(InstantiationReason.Creation, id ?? Guid.NewGuid(), null, author, owner)
        {
            // Each assignment goes through the property setters below, and so through the relation
            // definitions in Properties.
            Project = project;
            RelationType = relationType;
            Source = source;
            Target = target;
        }

        /// <summary>
        /// Rebuilds a link when the endpoints are only known as Entity, by asking
        /// GetCreateLinkAction for the matching factory, so all factory validation and endpoint
        /// notification still run. A null id yields a fresh Guid in the constructor. If no factory
        /// matches, for example a Quotation source with a Memo target, it throws ArgumentException
        /// naming both sides by their display names from GetEntityTypeName.
        /// </summary>
        public static Link Recreate(Project project, Guid? id, RelationType relationType, Entity source, Entity target, User owner, User author = null)
        {
            var createAction = GetCreateLinkAction(source, target);
            if (createAction != null)
            {
                // The chosen factory can still throw, for example with ArgumentNullException for a
                // null owner or ArgumentOutOfRangeException when relationType's category does not
                // fit the pairing.
                return createAction(project, id, relationType, author, owner);
            }

            throw new ArgumentException($"Links between {GetEntityTypeName(source)} and {GetEntityTypeName(target)} are not supported");
        }

        /// <summary>
        /// Swaps source and target in place only if the reversed pair passes CheckLinking and a
        /// factory exists for it; otherwise it returns false and changes nothing. Example: a
        /// memo-to-document link cannot flip, because no branch accepts a document source, while a
        /// quotation-to-quotation link can. The relation type's own category is passed as the
        /// required one, so the category comparison cannot fail here, but a null RelationType still
        /// fails the null check.
        /// </summary>
        public bool Flip()
        {
            if (CheckLinking(Project, Target, Source, RelationType, Author, Owner, RelationType?.Category ?? RelationCategory.VirtualRelation) is not null ||
                GetCreateLinkAction(Target, Source) is null)
            {
                return false;
            }

            // The old target is held in a local because the next assignment overwrites it before
            // Source is set.
            Entity t = Target;
            Target = Source;
            Source = t;
            return true;
        }

        /// <summary>
        /// Checks the pair in its stored order (source, then target) and then stores it. The
        /// category comes from relation. If the check fails, nothing is assigned and the method
        /// returns false.
        /// </summary>
        public bool RestoreDeletedProperties(Entity source, Entity target, RelationType relation)
        {
            // The link keeps its project, author and owner; only the endpoints and relation type
            // change. Unlike a factory, this builds nothing and calls none of the endpoints'
            // LinkedTo or LinkedFrom methods.
            if (CheckLinking(Project, source, target, relation, Author, Owner, relation?.Category ?? RelationCategory.VirtualRelation) is not null ||
                GetCreateLinkAction(source, target) is null)
            {
                return false;
            }

            Source = source;
            Target = target;
            RelationType = relation;
            return true;
        }

        /// <summary>
        /// Sets the target with no pairing, tag or category check, unlike RestoreDeletedProperties.
        /// </summary>
        public void RestoreTarget(Entity target) => Target = target;

        /// <summary>
        /// A link counts as deleted as soon as any one of the project, source or target ids is
        /// Guid.Empty. RelationTypeId is not consulted, so a missing relation type alone does not
        /// make this true.
        /// </summary>
        public override bool IsDeleted => ProjectId == Guid.Empty || SourceId == Guid.Empty || TargetId == Guid.Empty;

        /// <summary>
        /// Works at the id level: each stored id must name an existing item of the given type.
        /// Source and target are checked as Entity, so any entity kind satisfies them.
        /// </summary>
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);
            context.CheckItemExists<Project>(this, ProjectId, nameof(ProjectId));
            context.CheckItemExists<Entity>(this, SourceId, nameof(SourceId));
            context.CheckItemExists<Entity>(this, TargetId, nameof(TargetId));
            context.CheckItemExists<RelationType>(this, RelationTypeId, nameof(RelationTypeId));
        }

        /// <summary>
        /// Works at the object-reference level. When both endpoints are null, one check named
        /// SourceTarget is made with a null value instead of separate Source and Target checks.
        /// CheckUnmanagedLink runs only when every reference check passed; otherwise the Project
        /// reference is checked in its place. Example: Source set and Target null gives a Target
        /// check that fails, skips CheckUnmanagedLink and checks Project.
        /// </summary>
        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
            // The &= operator does not short-circuit, so every CheckNotNull call runs and can
            // report even after an earlier one has failed.
            bool allRefPropsChecked = true;
            if (Source is null && Target is null)
            {
                allRefPropsChecked &= context.CheckNotNull(this, null, "SourceTarget");
            }
            else
            {
                allRefPropsChecked &= context.CheckNotNull(this, Source, "Source");
                allRefPropsChecked &= context.CheckNotNull(this, Target, "Target");
            }
            allRefPropsChecked &= context.CheckNotNull(this, RelationType, "RelationType");
            if (allRefPropsChecked)
            {
                context.CheckUnmanagedLink(this);
            }
            else
            {
                context.CheckNotNull(this, Project, "Project");
            }
        }

        /// <summary>
        /// Maps an entity's kind to the display word used in Recreate's error message. A tag always
        /// reads as Code, whatever its TagType. Kinds not listed fall back to the enum member's
        /// name.
        /// </summary>
        private static string GetEntityTypeName(Entity entity)
        {
            string entityName = string.Empty;
            switch (entity.EntityType)
            {
                case EntityType.Document:
                    entityName = "Document";
                    break;
                case EntityType.Tag:
                    entityName = "Code";
                    break;
                case EntityType.Memo:
                    entityName = "Memo";
                    break;
                case EntityType.Quotation:
                    entityName = "Quotation";
                    break;
                case EntityType.NetworkView:
                    entityName = "Network";
                    break;
                case EntityType.Link:
                    entityName = "Link";
                    break;
                case EntityType.RelationType:
                    entityName = "Relation";
                    break;
                case EntityType.Color:
                    entityName = "Color";
                    break;
                case EntityType.Comment:
                    entityName = "Comment";
                    break;
                case EntityType.Query:
                    entityName = "Query";
                    break;
                case EntityType.Project:
                    entityName = "Project";
                    break;
                case EntityType.User:
                    entityName = "User";
                    break;
                case EntityType.Group:
                    // The group name comes from the runtime subclass; a group that is none of the
                    // four listed subclasses leaves entityName as the empty string.
                    if (entity is Groups.DocumentGroup)
                    {
                        entityName = "Document Group";
                    }
                    else if (entity is Groups.TagGroup)
                    {
                        entityName = "Code Group";
                    }
                    else if (entity is Groups.MemoGroup)
                    {
                        entityName = "Memo Group";
                    }
                    else if (entity is Groups.NetworkViewGroup)
                    {
                        entityName = "Network Group";
                    }
                    break;
                default:
                    entityName = entity.EntityType.ToString();
                    break;
            }

            return entityName;
        }

        /// <summary>
        /// Validates nulls and the CodeCodeRelation category, then requires both tags to be of
        /// TagType Code, all before constructing, so a bad argument throws before any link exists
        /// or any endpoint is told. After construction the source records the outgoing link and the
        /// target the incoming one. Every factory below follows this order: validate, construct,
        /// notify source, notify target.
        /// </summary>
        public static Link CreateCodeCodeLink(Project project, Tag source, Tag target, RelationType relationType, User author, User owner, Guid? id = default)
        {
            ValidateLinking(project, source, target, relationType, author, owner, RelationCategory.CodeCodeRelation);
            RequiresCode(source, nameof(source));
            RequiresCode(target, nameof(target));
            Link result = new (project, relationType, source, target, author, owner, id);
            source.LinkedToCode(target);
            target.LinkedFromCode(source);

            return result;
        }

        /// <summary>
        /// Only the source tag must be a code. The document target needs nothing beyond the shared
        /// null checks and the TagDocumentRelation category.
        /// </summary>
        public static Link CreateCodeDocumentLink(Project project, Tag source, Document target, RelationType relationType, User author, User owner, Guid? id = default)
        {
            ValidateLinking(project, source, target, relationType, author, owner, RelationCategory.TagDocumentRelation);
            RequiresCode(source, nameof(source));

            Link result = new (project, relationType, source, target, author, owner, id);
            source.LinkedToDocument(target);
            target.LinkedFromCode(source);

            return result;
        }

        /// <summary>
        /// Adds the effective-type rule: a source whose EffectiveType is Category or Variable is
        /// rejected. That rule runs before the TagType check, so a non-code tag with one of those
        /// effective types reports the effective-type error.
        /// </summary>
        public static Link CreateCodeQuotationLink(Project project, Tag source, Quotation target, RelationType relationType, User author, User owner, Guid? id = default)
        {
            ValidateLinking(project, source, target, relationType, author, owner, RelationCategory.CodeQuotationRelation);
            ValidateCodeQuotationLinking(source, target);
            RequiresCode(source, nameof(source));

            Link result = new (project, relationType, source, target, author, owner, id);
            source.LinkedToQuotation(target);
            target.LinkedFromCode(source);

            return result;
        }

        /// <summary>
        /// The memo is the source and the code tag the target. Only the target's TagType is
        /// checked, together with the MemoCodeRelation category.
        /// </summary>
        public static Link CreateMemoCodeLink(Project project, Memo source, Tag target, RelationType relationType, User author, User owner, Guid? id = default)
        {
            ValidateLinking(project, source, target, relationType, author, owner, RelationCategory.MemoCodeRelation);
            RequiresCode(target, nameof(target));

            Link result = new (project, relationType, source, target, author, owner, id);
            source.LinkedToCode(target);
            target.LinkedFromMemo(source);

            return result;
        }

        /// <summary>
        /// Needs only the shared null checks and the MemoMemoRelation category.
        /// </summary>
        public static Link CreateMemoMemoLink(Project project, Memo source, Memo target, RelationType relationType, User author, User owner, Guid? id = default)
        {
            ValidateLinking(project, source, target, relationType, author, owner, RelationCategory.MemoMemoRelation);

            Link result = new (project, relationType, source, target, author, owner, id);
            source.LinkedToMemo(target);
            target.LinkedFromMemo(source);

            return result;
        }

        /// <summary>
        /// Unlike the code-to-quotation factory, no tag or effective-type rule applies here; only
        /// nulls and the MemoQuotationRelation category are checked.
        /// </summary>
        public static Link CreateMemoQuotationLink(Project project, Memo source, Quotation target, RelationType relationType, User author, User owner, Guid? id = default)
        {
            ValidateLinking(project, source, target, relationType, author, owner, RelationCategory.MemoQuotationRelation);

            Link result = new (project, relationType, source, target, author, owner, id);
            source.LinkedToQuotation(target);
            target.LinkedFromMemo(source);

            return result;
        }

        /// <summary>
        /// Shared checks with the MemoDocumentRelation category; the document records the incoming
        /// link from the memo.
        /// </summary>
        public static Link CreateMemoDocumentLink(Project project, Memo source, Document target, RelationType relationType, User author, User owner, Guid? id = default)
        {
            ValidateLinking(project, source, target, relationType, author, owner, RelationCategory.MemoDocumentRelation);

            Link result = new (project, relationType, source, target, author, owner, id);
            source.LinkedToDocument(target);
            target.LinkedFromMemo(source);

            return result;
        }

        /// <summary>
        /// Accepts any Groups.Group subclass as target. The group itself records the incoming link
        /// from the memo.
        /// </summary>
        public static Link CreateMemoGroupLink(Project project, Memo source, Groups.Group target, RelationType relationType, User author, User owner, Guid? id = default)
        {
            ValidateLinking(project, source, target, relationType, author, owner, RelationCategory.MemoGroupRelation);

            Link result = new (project, relationType, source, target, author, owner, id);
            source.LinkedToGroup(target);
            target.LinkedFromMemo(source);

            return result;
        }

        /// <summary>
        /// Shared checks with the MemoNetworkRelation category; the network view records the
        /// incoming link from the memo.
        /// </summary>
        public static Link CreateMemoNetworkLink(Project project, Memo source, NetworkView target, RelationType relationType, User author, User owner, Guid? id = default)
        {
            ValidateLinking(project, source, target, relationType, author, owner, RelationCategory.MemoNetworkRelation);

            Link result = new (project, relationType, source, target, author, owner, id);
            source.LinkedToNetwork(target);
            target.LinkedFromMemo(source);

            return result;
        }

        /// <summary>
        /// The only pairing with a quotation as source. Both sides are plain quotations, and
        /// nothing beyond the QuotationQuotationRelation category is checked.
        /// </summary>
        public static Link CreateQuotationQuotationLink(Project project, Quotation source, Quotation target, RelationType relationType, User author, User owner, Guid? id = default)
        {
            ValidateLinking(project, source, target, relationType, author, owner, RelationCategory.QuotationQuotationRelation);

            Link result = new (project, relationType, source, target, author, owner, id);
            source.LinkedToQuotation(target);
            target.LinkedFromQuotation(source);

            return result;
        }

        /// <summary>
        /// Chooses a factory from the runtime types of the pair, testing in order so the first
        /// match wins. It returns a delegate that fixes the typed endpoints and leaves project, id,
        /// relation type, author and owner to the caller; any pair it does not know returns null. A
        /// Tag source takes the first branch only if its TagType is Code, while a memo source
        /// accepts any Tag target here, and the factory then rejects non-code tags.
        /// </summary>
        private static Func<Project, Guid?, RelationType, User, User, Link> GetCreateLinkAction(Entity source, Entity target)
        {
            if (source is Tag sourceCode && sourceCode.TagType == TagType.Code)
            {
                if (target is Tag targetCode && targetCode.TagType == TagType.Code)
                {
                    // The lambda captures the typed endpoints from the pattern match, so callers
                    // can invoke it without casting; the delegate's parameter order differs from
                    // the factory's, which takes id last.
                    return (Project project, Guid? id, RelationType relationType, User author, User owner) =>
                        CreateCodeCodeLink(project, sourceCode, targetCode, relationType, author, owner, id);
                }
                if (target is Quotation targetQuotation)
                {
                    return (Project project, Guid? id, RelationType relationType, User author, User owner) =>
                        CreateCodeQuotationLink(project, sourceCode, targetQuotation, relationType, author, owner, id);
                }
                if (target is Memo targetMemo)
                {
                    return (Project project, Guid? id, RelationType relationType, User author, User owner) =>
                        CreateMemoCodeLink(project, targetMemo, sourceCode, relationType, author, owner, id);
                }
                if (target is Document targetDocument)
                {
                    return (Project project, Guid? id, RelationType relationType, User author, User owner) =>
                        CreateCodeDocumentLink(project, sourceCode, targetDocument, relationType, author, owner, id);
                }
            }
            if (source is Memo sourceMemo)
            {
                if (target is Memo targetMemo)
                {
                    return (Project project, Guid? id, RelationType relationType, User author, User owner) =>
                        CreateMemoMemoLink(project, sourceMemo, targetMemo, relationType, author, owner, id);
                }
                if (target is Tag targetTag)
                {
                    return (Project project, Guid? id, RelationType relationType, User author, User owner) =>
                        CreateMemoCodeLink(project, sourceMemo, targetTag, relationType, author, owner, id);
                }
                if (target is Quotation targetQuotation)
                {
                    return (Project project, Guid? id, RelationType relationType, User author, User owner) =>
                        CreateMemoQuotationLink(project, sourceMemo, targetQuotation, relationType, author, owner, id);
                }
                if (target is Document targetDocument)
                {
                    return (Project project, Guid? id, RelationType relationType, User author, User owner) =>
                        CreateMemoDocumentLink(project, sourceMemo, targetDocument, relationType, author, owner, id);
                }
                if (target is Groups.Group targetGroup)
                {
                    return (Project project, Guid? id, RelationType relationType, User author, User owner) =>
                        CreateMemoGroupLink(project, sourceMemo, targetGroup, relationType, author, owner, id);
                }
                if (target is NetworkView targetNetwork)
                {
                    return (Project project, Guid? id, RelationType relationType, User author, User owner) =>
                        CreateMemoNetworkLink(project, sourceMemo, targetNetwork, relationType, author, owner, id);
                }
            }
            if (source is Quotation sourceQuotation)
            {
                if (target is Quotation targetQuotation)
                {
                    return (Project project, Guid? id, RelationType relationType, User author, User owner) =>
                        CreateQuotationQuotationLink(project, sourceQuotation, targetQuotation, relationType, author, owner, id);
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the shared null and category test and then the tag rules for the pair. It returns
        /// the first failure as an exception object rather than throwing, and null when everything
        /// passes. Flip and RestoreDeletedProperties use this to test a pairing before they assign
        /// anything.
        /// </summary>
        private static Exception CheckLinking(Project project, Entity source, Entity target,
            RelationType relationType, User author, User owner, RelationCategory requiredRelationCategory)
        {
            Exception result = CheckValidateLinking(project, source, target, relationType, author, owner, requiredRelationCategory);
            if (result is not null)
            {
                return result;
            }

            if (source is Tag sourceCode && sourceCode.TagType == TagType.Code)
            {
                if (target is Tag targetCode && targetCode.TagType == TagType.Code)
                {
                    // The ?? operator makes the target check run only when the source check
                    // passed, so at most one failure comes back.
                    return CheckRequiresCode(sourceCode, "source") ?? CheckRequiresCode(targetCode, "target");
                }
                if (target is Quotation targetQuotation)
                {
                    // The effective-type rule comes first here as well, so the same failure is
                    // reported that CreateCodeQuotationLink would throw.
                    return CheckValidateCodeQuotationLinking(sourceCode, targetQuotation) ?? CheckRequiresCode(sourceCode, "source");
                }
                if (target is Memo targetMemo)
                {
                    return CheckRequiresCode(sourceCode, "source");
                }
                if (target is Document targetDocument)
                {
                    return CheckRequiresCode(sourceCode, "source");
                }
            }
            if (source is Memo sourceMemo)
            {
                if (target is Memo targetMemo)
                {
                    return null;
                }
                if (target is Tag targetTag)
                {
                    return CheckRequiresCode(targetTag, "target");
                }
                if (target is Quotation targetQuotation)
                {
                    return null;
                }
                if (target is Document targetDocument)
                {
                    return null;
                }
                if (target is Groups.Group targetGroup)
                {
                    return null;
                }
                if (target is NetworkView targetNetwork)
                {
                    return null;
                }
            }
            if (source is Quotation sourceQuotation)
            {
                if (target is Quotation targetQuotation)
                {
                    return null;
                }
            }
            // Reached for any pair with no branch above. It uses CLR type names, not the display
            // names of GetEntityTypeName. Null endpoints never get here, because
            // CheckValidateLinking has already returned for them.
            return new ArgumentException($"Links between {source?.GetType()?.Name} and {target?.GetType()?.Name} are not supported.");
        }

        /// <summary>
        /// Throwing wrapper used by the factories, so the throwing path and the returning path
        /// apply one set of rules.
        /// </summary>
        private static void ValidateLinking(Project project, Entity source, Entity target,
            RelationType relationType, User author, User owner, RelationCategory requiredRelationCategory)
        {
            Exception check = CheckValidateLinking(project, source, target, relationType, author, owner, requiredRelationCategory);
            if (check is not null)
            {
                throw check;
            }
        }

        /// <summary>
        /// Tests nulls in a fixed order (project, source, target, relationType, owner) and returns
        /// the first one found as ArgumentNullException; author may be null. Then the relation
        /// type's category must equal the required one, else ArgumentOutOfRangeException. Example:
        /// a MemoMemoRelation relation type passed to CreateMemoQuotationLink passes every null
        /// test and fails here.
        /// </summary>
        private static Exception CheckValidateLinking(Project project, Entity source, Entity target,
            RelationType relationType, User author, User owner, RelationCategory requiredRelationCategory)
        {
            if (project == null)
            {
                return new ArgumentNullException(nameof(project));
            }
            if (source == null)
            {
                return new ArgumentNullException(nameof(source));
            }
            if (target == null)
            {
                return new ArgumentNullException(nameof(target));
            }
            if (relationType == null)
            {
                return new ArgumentNullException(nameof(relationType));
            }
            if (owner == null)
            {
                return new ArgumentNullException(nameof(owner));
            }
            // author is accepted but takes no part in validation.
            RENVETIX.ElsaTia.Common.Contract.ParameterNotUsed(author);
            if (relationType.Category != requiredRelationCategory)
            {
                return new ArgumentOutOfRangeException(nameof(relationType));
            }
            return null;
        }

        /// <summary>
        /// Throwing counterpart of CheckValidateCodeQuotationLinking, used only by
        /// CreateCodeQuotationLink.
        /// </summary>
        private static void ValidateCodeQuotationLinking(Tag source, Quotation target)
        {
            Exception check = CheckValidateCodeQuotationLinking(source, target);
            if (check is not null)
            {
                throw check;
            }
        }

        /// <summary>
        /// Rejects tags whose EffectiveType is Category or Variable as sources of a
        /// code-to-quotation link; any other effective type passes. source is dereferenced without
        /// a null test, so the null checks must run first, as they do in every caller.
        /// </summary>
        private static Exception CheckValidateCodeQuotationLinking(Tag source, Quotation target)
        {
            if (source.EffectiveType == EffectiveType.Category)
            {
                return new ArgumentOutOfRangeException(nameof(source));
            }
            if (source.EffectiveType == EffectiveType.Variable)
            {
                return new ArgumentOutOfRangeException(nameof(source));
            }
            return null;
        }

        /// <summary>
        /// Throwing counterpart of CheckRequiresCode, used by the code factories.
        /// </summary>
        private static void RequiresCode(Tag tag, string parameter)
        {
            Exception check = CheckRequiresCode(tag, parameter);
            if (check is not null)
            {
                throw check;
            }
        }

        /// <summary>
        /// Returns ArgumentOutOfRangeException, naming the parameter and the actual TagType, when
        /// the tag is not a code tag. tag must not be null.
        /// </summary>
        private static Exception CheckRequiresCode(Tag tag, string parameter)
        {
            if (tag.TagType != TagType.Code)
            {
                return new ArgumentOutOfRangeException(
                    parameter, $"Requires Tag of type Code, but was given {tag.TagType}.");
            }
            return null;
        }

        /// <summary>
        /// Detaches the link. It saves both endpoints, nulls every reference including owner and
        /// color definition, and only then tells the former source about its removed outgoing link
        /// and the former target about its removed incoming link. A pair with no removal method
        /// throws NotImplementedException after the references are already cleared. Null endpoints
        /// are skipped, so a second call notifies nobody.
        /// </summary>
        public void Delete()
        {
            // The locals are needed because the properties are already null when the notifications
            // below run.
            Entity saveSource = Source;
            Entity saveTarget = Target;
            Source = null;
            Target = null;
            RelationType = null;
            Project = null;
            Owner = null;
            ColorDefinition = null;

            // Source side: a Tag source is matched against each target kind in turn; TagType is
            // not tested here.
            if (saveSource is Tag sourceCode)
            {
                if (saveTarget is Quotation quotationTarget)
                {
                    sourceCode.RemovedLinkToQuotation(quotationTarget);
                }
                else if (saveTarget is Tag tagTarget)
                {
                    sourceCode.RemovedLinkToCode(tagTarget);
                }
                else if (saveTarget is Memo memoTarget)
                {
                    sourceCode.RemovedLinkToMemo(memoTarget);
                }
                else if (saveTarget is Document documentTarget)
                {
                    sourceCode.RemovedLinkToDocument(documentTarget);
                }
                else if (saveTarget != null)
                {
                    throw new NotImplementedException();
                }
            }
            else if (saveSource is Quotation sourceQuotation)
            {
                if (saveTarget is Quotation quotationTarget)
                {
                    sourceQuotation.RemovedLinkToQuotation(quotationTarget);
                }
                else if (saveTarget != null)
                {
                    throw new NotImplementedException();
                }
            }
            else if (saveSource is Memo sourceMemo)
            {
                // A memo source can reach every target kind the factories offer. The default case
                // throws for a target of any other type and skips a null target.
                switch (saveTarget)
                {
                    case Memo memoTarget:
                        sourceMemo.RemovedLinkToMemo(memoTarget);
                        break;
                    case Quotation quotationTarget:
                        sourceMemo.RemovedLinkToQuotation(quotationTarget);
                        break;
                    case Document documentTarget:
                        sourceMemo.RemovedLinkToDocument(documentTarget);
                        break;
                    case Groups.Group groupTarget:
                        sourceMemo.RemovedLinkToGroup(groupTarget);
                        break;
                    case NetworkView networkTarget:
                        sourceMemo.RemovedLinkToNetwork(networkTarget);
                        break;
                    case Tag tagTarget:
                        sourceMemo.RemovedLinkToCode(tagTarget);
                        break;
                    default:
                        if (saveTarget != null)
                        {
                            throw new NotImplementedException();
                        }
                        break;
                }
            }
            else if (saveSource != null)
            {
                throw new NotImplementedException();
            }

            // Target side: mirrors the source side with the RemovedLinkFrom methods, choosing by
            // the source's runtime type.
            if (saveTarget is Quotation target)
            {
                if (saveSource is Tag sourceTag)
                {
                    target.RemovedLinkFromCode(sourceTag);
                }
                else if (saveSource is Memo sourceMemo)
                {
                    target.RemovedLinkFromMemo(sourceMemo);
                }
                else if (saveSource is Quotation sourceQuotation)
                {
                    target.RemovedLinkFromQuotation(sourceQuotation);
                }
                else if (saveSource != null)
                {
                    throw new NotImplementedException();
                }
            }
            else if (saveTarget is Tag targetTag)
            {
                if (saveSource is Tag sourceTag)
                {
                    targetTag.RemovedLinkFromCode(sourceTag);
                }
                else if (saveSource is Memo sourceMemo)
                {
                    targetTag.RemovedLinkFromMemo(sourceMemo);
                }
                else if (saveSource != null)
                {
                    throw new NotImplementedException();
                }
            }
            else if (saveTarget is Memo targetMemo)
            {
                if (saveSource is Tag sourceTag)
                {
                    targetMemo.RemovedLinkFromCode(sourceTag);
                }
                else if (saveSource is Memo sourceMemo)
                {
                    targetMemo.RemovedLinkFromMemo(sourceMemo);
                }
                else if (saveSource != null)
                {
                    throw new NotImplementedException();
                }
            }
            else if (saveTarget is Document targetDocument)
            {
                if (saveSource is Tag sourceTag)
                {
                    targetDocument.RemovedLinkFromCode(sourceTag);
                }
                else if (saveSource is Memo sourceMemo)
                {
                    targetDocument.RemovedLinkFromMemo(sourceMemo);
                }
                else if (saveSource != null)
                {
                    throw new NotImplementedException();
                }
            }
            else if (saveTarget is Groups.Group targetGroup)
            {
                if (saveSource is Memo sourceMemo)
                {
                    targetGroup.RemovedLinkFromMemo(sourceMemo);
                }
                else if (saveSource != null)
                {
                    throw new NotImplementedException();
                }
            }
            else if (saveTarget is NetworkView targetNetwork)
            {
                if (saveSource is Memo sourceMemo)
                {
                    targetNetwork.RemovedLinkFromMemo(sourceMemo);
                }
                else if (saveSource != null)
                {
                    throw new NotImplementedException();
                }
            }
            else if (saveTarget != null)
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Internal route to the private Project setter; it runs no pairing or category check.
        /// </summary>
        internal void PrivateSetProject(Project project) => Project = project;

        /// <summary>
        /// Casts the definition returned by DefinitionOverride, which reads the Link entry of the
        /// current model definition.
        /// </summary>
        public LinkDefinition Definition => (LinkDefinition)DefinitionOverride;

        private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.Link;

        /// <summary>
        /// Supplies the nested Properties instance whose fields back every property accessor below.
        /// </summary>
        protected override PropertyObject.Properties CreatePropertyStorage() => new Properties();

        /// <summary>
        /// Please use <see cref="Project" />.
        /// This property can be used to access the language (or database) independent id of the project.
        /// It basically provides a value which can be stored to files and which doesn't refer to a specific database used.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid ProjectId
        {
            // Reads the raw id through ProjectIdProperty. This Guid is what IsDeleted and
            // CheckDataIntegrity test, not the object reference.
            get => GetProperty<Link, Guid>(Properties.ProjectIdProperty);
            private set => SetProperty(Properties.ProjectIdProperty, value);
        }

        /// <summary>
        /// NotMapped excludes this object-valued property from database mapping; the id travels in
        /// ProjectId.
        /// </summary>
        [NotMapped]
        public Project Project
        {
            get => GetProperty<Link, Project>(Properties.ProjectProperty);
            private set => SetProperty(Properties.ProjectProperty, value);
        }

        /// <summary>
        /// Please use <see cref="RelationType" />.
        /// This property can be used to access the language (or database) independent id of the relationType.
        /// It basically provides a value which can be stored to files and which doesn't refer to a specific database used.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid RelationTypeId
        {
            get => GetProperty<Link, Guid>(Properties.RelationTypeIdProperty);
            private set => SetProperty(Properties.RelationTypeIdProperty, value);
        }

        [NotMapped]
        public RelationType RelationType
        {
            get => GetProperty<Link, RelationType>(Properties.RelationTypeProperty);
            // Unlike the other references, the setter is internal, so other types in the assembly
            // can replace the relation type without any category check.
            internal set => SetProperty(Properties.RelationTypeProperty, value);
        }

        /// <summary>
        /// Please use <see cref="Source" />.
        /// This property can be used to access the language (or database) independent id of the source.
        /// It basically provides a value which can be stored to files and which doesn't refer to a specific database used.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid SourceId
        {
            get => GetProperty<Link, Guid>(Properties.SourceIdProperty);
            private set => SetProperty(Properties.SourceIdProperty, value);
        }

        [NotMapped]
        public Entity Source
        {
            // Assigned by the constructor, Flip, RestoreDeletedProperties and Delete.
            get => GetProperty<Link, Entity>(Properties.SourceProperty);
            private set => SetProperty(Properties.SourceProperty, value);
        }

        /// <summary>
        /// Please use <see cref="Target" />.
        /// This property can be used to access the language (or database) independent id of the target.
        /// It basically provides a value which can be stored to files and which doesn't refer to a specific database used.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid TargetId
        {
            get => GetProperty<Link, Guid>(Properties.TargetIdProperty);
            private set => SetProperty(Properties.TargetIdProperty, value);
        }

        [NotMapped]
        public Entity Target
        {
            // Assigned by the constructor, Flip, RestoreDeletedProperties, RestoreTarget and
            // Delete.
            get => GetProperty<Link, Entity>(Properties.TargetProperty);
            private set => SetProperty(Properties.TargetProperty, value);
        }

        /// <summary>
        /// After the base visit, hands each of the four referenced objects to the visitor together
        /// with this link, in the order project, relation type, source, target.
        /// </summary>
        internal override void AcceptSecondary(ProjectVisitorHelper visitor)
        {
            base.AcceptSecondary(visitor);
            visitor.VisitSecondary(Project, this);
            visitor.VisitSecondary(RelationType, this);
            visitor.VisitSecondary(Source, this);
            visitor.VisitSecondary(Target, this);
        }

        /// <summary>
        /// Per-instance storage holding one Guid field and one ObjectReference field per relation,
        /// plus the property definitions that read and write those fields.
        /// </summary>
        public class Properties : Entity.Properties
        {
            public Properties()
            {
            }

            /// <summary>
            /// Gets and sets the raw ProjectId field directly; neither accessor uses the link
            /// object or the transaction argument. The other three id definitions follow the same
            /// pattern for their own fields.
            /// </summary>
            public sealed class ProjectIdPropertyDefinition : ManyToOneIdPropertyDefinition<Link, Properties>
            {
                public LinkDefinition Class { get; }

                internal ProjectIdPropertyDefinition(LinkDefinition @class) : base(@class, nameof(ProjectId))
                {
                    Class = @class;
                }

                protected override Guid GetPropertyValue(Link propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.ProjectId;
                }

                protected override void SetPropertyValue(Link propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.ProjectId = value;
                }
            }

            public sealed class RelationTypeIdPropertyDefinition : ManyToOneIdPropertyDefinition<Link, Properties>
            {
                public LinkDefinition Class { get; }

                internal RelationTypeIdPropertyDefinition(LinkDefinition @class) : base(@class, nameof(RelationTypeId))
                {
                    Class = @class;
                }

                protected override Guid GetPropertyValue(Link propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.RelationTypeId;
                }

                protected override void SetPropertyValue(Link propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.RelationTypeId = value;
                }
            }

            public sealed class SourceIdPropertyDefinition : ManyToOneIdPropertyDefinition<Link, Properties>
            {
                public LinkDefinition Class { get; }

                internal SourceIdPropertyDefinition(LinkDefinition @class) : base(@class, nameof(SourceId))
                {
                    Class = @class;
                }

                protected override Guid GetPropertyValue(Link propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.SourceId;
                }

                protected override void SetPropertyValue(Link propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.SourceId = value;
                }
            }

            public sealed class TargetIdPropertyDefinition : ManyToOneIdPropertyDefinition<Link, Properties>
            {
                public LinkDefinition Class { get; }

                internal TargetIdPropertyDefinition(LinkDefinition @class) : base(@class, nameof(TargetId))
                {
                    Class = @class;
                }

                protected override Guid GetPropertyValue(Link propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.TargetId;
                }

                protected override void SetPropertyValue(Link propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.TargetId = value;
                }
            }

            /// <summary>
            /// Links the Project reference to ProjectIdProperty and to the project's LinksRelation,
            /// its inverse collection. Reference writes use Interlocked.Exchange, so the field is
            /// replaced atomically, and the reference is returned as given. Lookup by id goes
            /// through the repository's Project cache.
            /// </summary>
            public sealed class ProjectRelationDefinition : ManyToOneRelationDefinition<Link, Properties, Project>
            {
                public LinkDefinition Class { get; }

                public ProjectDefinition RelatedClass { get; }

                public override IOneToManyRelationDefinition<Project, Link> RelatedRelation => RelatedClass.LinksRelation;

                public override ManyToOneIdPropertyDefinition<Link, Properties> RelatedObjectIdProperty => Class.ProjectIdProperty;

                internal ProjectRelationDefinition(LinkDefinition @class) : base(@class, nameof(Project), @class.Model.Project)
                {
                    Class = @class;
                    RelatedClass = @class.Model.Project;
                }

                protected override ObjectReference<Project> GetObjectReference(Link propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.Project;
                }

                protected override ObjectReference<Project> SetObjectReference(Link propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Project> objectReference)
                {
                    Interlocked.Exchange(ref propertyStorage.Project, objectReference);
                    return objectReference;
                }

                protected override Project GetRelatedObject(Link propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<Project>().GetItem(id);
                }
            }

            public sealed class RelationTypeRelationDefinition : ManyToOneRelationDefinition<Link, Properties, RelationType>
            {
                public LinkDefinition Class { get; }

                public RelationTypeDefinition RelatedClass { get; }

                /// <summary>
                /// No inverse relation is declared, so the relation type side keeps no collection
                /// of links through this definition.
                /// </summary>
                public override IOneToManyRelationDefinition<RelationType, Link> RelatedRelation => null;

                public override ManyToOneIdPropertyDefinition<Link, Properties> RelatedObjectIdProperty => Class.RelationTypeIdProperty;

                internal RelationTypeRelationDefinition(LinkDefinition @class) : base(@class, nameof(RelationType), @class.Model.RelationType)
                {
                    Class = @class;
                    RelatedClass = @class.Model.RelationType;
                }

                protected override ObjectReference<RelationType> GetObjectReference(Link propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.RelationType;
                }

                protected override ObjectReference<RelationType> SetObjectReference(Link propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<RelationType> objectReference)
                {
                    Interlocked.Exchange(ref propertyStorage.RelationType, objectReference);
                    return objectReference;
                }

                protected override RelationType GetRelatedObject(Link propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<RelationType>().GetItem(id);
                }
            }

            public sealed class SourceRelationDefinition : ManyToOneRelationDefinition<Link, Properties, Entity>
            {
                public LinkDefinition Class { get; }

                public EntityDefinition RelatedClass { get; }

                /// <summary>
                /// Source pairs with the entity's outgoing-links relation, and Target, below, with
                /// its incoming-links relation.
                /// </summary>
                public override IOneToManyRelationDefinition<Entity, Link> RelatedRelation => RelatedClass.OutgoingLinksRelation;

                public override ManyToOneIdPropertyDefinition<Link, Properties> RelatedObjectIdProperty => Class.SourceIdProperty;

                internal SourceRelationDefinition(LinkDefinition @class) : base(@class, nameof(Source), @class.Model.Entity)
                {
                    Class = @class;
                    RelatedClass = @class.Model.Entity;
                }

                protected override ObjectReference<Entity> GetObjectReference(Link propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.Source;
                }

                protected override ObjectReference<Entity> SetObjectReference(Link propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Entity> objectReference)
                {
                    Interlocked.Exchange(ref propertyStorage.Source, objectReference);
                    return objectReference;
                }

                protected override Entity GetRelatedObject(Link propertyObject, Guid id)
                {
                    // Resolves through the Entity cache, so the endpoint can be any entity
                    // subtype.
                    return propertyObject.Library.Repository.GetCache<Entity>().GetItem(id);
                }
            }

            public sealed class TargetRelationDefinition : ManyToOneRelationDefinition<Link, Properties, Entity>
            {
                public LinkDefinition Class { get; }

                public EntityDefinition RelatedClass { get; }

                public override IOneToManyRelationDefinition<Entity, Link> RelatedRelation => RelatedClass.IncomingLinksRelation;

                public override ManyToOneIdPropertyDefinition<Link, Properties> RelatedObjectIdProperty => Class.TargetIdProperty;

                internal TargetRelationDefinition(LinkDefinition @class) : base(@class, nameof(Target), @class.Model.Entity)
                {
                    Class = @class;
                    RelatedClass = @class.Model.Entity;
                }

                protected override ObjectReference<Entity> GetObjectReference(Link propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.Target;
                }

                protected override ObjectReference<Entity> SetObjectReference(Link propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Entity> objectReference)
                {
                    Interlocked.Exchange(ref propertyStorage.Target, objectReference);
                    return objectReference;
                }

                protected override Entity GetRelatedObject(Link propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<Entity>().GetItem(id);
                }
            }

            /// <summary>
            /// Static definitions taken from the current model definition when Properties is
            /// initialized, so every Link instance shares them.
            /// </summary>
            internal static readonly ProjectIdPropertyDefinition ProjectIdProperty = AtlasModelDefinition.Current.Link.ProjectIdProperty;

            internal static readonly ProjectRelationDefinition ProjectProperty = AtlasModelDefinition.Current.Link.ProjectRelation;

            internal static readonly RelationTypeIdPropertyDefinition RelationTypeIdProperty = AtlasModelDefinition.Current.Link.RelationTypeIdProperty;

            internal static readonly RelationTypeRelationDefinition RelationTypeProperty = AtlasModelDefinition.Current.Link.RelationTypeRelation;

            internal static readonly SourceIdPropertyDefinition SourceIdProperty = AtlasModelDefinition.Current.Link.SourceIdProperty;

            internal static readonly SourceRelationDefinition SourceProperty = AtlasModelDefinition.Current.Link.SourceRelation;

            internal static readonly TargetIdPropertyDefinition TargetIdProperty = AtlasModelDefinition.Current.Link.TargetIdProperty;

            internal static readonly TargetRelationDefinition TargetProperty = AtlasModelDefinition.Current.Link.TargetRelation;

            /// <summary>
            /// Raw storage, reachable only through the definitions above, since the fields are
            /// private to Properties. Each id field sits beside the reference for the same
            /// relation.
            /// </summary>
            private Guid ProjectId;
            private ObjectReference<Project> Project;

            private Guid RelationTypeId;
            private ObjectReference<RelationType> RelationType;

            private Guid SourceId;
            private ObjectReference<Entity> Source;

            private Guid TargetId;
            private ObjectReference<Entity> Target;
        }
    }
}
