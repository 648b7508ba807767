/*
 * Codes a quotation with a variable by linking one of the variable's value tags, not the variable
 * itself. CheckEntities warns about values the quotation already holds, requires a value on the
 * source item, runs the value action's own rules and reports a duplicate, then defers to the base
 * checks. CreateLink gets or creates the value tag and removes the quotation's links from other
 * values of the same variable. It then returns the existing or new link, so afterwards the
 * quotation holds no other value of that variable within the ownership filter.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    internal sealed class CodeVariableQuotationLinkRule : CodeQuotationLinkRule
    {
        internal override LinkKindKey[] SourceKindKeys => new LinkKindKey[]{ CodeTypeLinkKindKey.Variable };

        protected override bool CanSourceHaveVariableValue => true;

        protected override void CheckEntities(LinkRule.IValidationClient client, LinkableItem sourceItem, LinkableItem targetItem, 
            Tag existingSourceEntity, Quotation existingTargetEntity, Project project, 
            RelationType relationType, bool ignoreRelationType, LinkRule.Parameters parameters)
        {
            // Accepts every link by default; under ForeInterCoderReliability only the current
            // user's links are considered, so other users' values neither warn nor count as
            // duplicates.
            Predicate<Link> icrPredicate = _ => true;
            if (parameters.ForeInterCoderReliability)
            {
                icrPredicate = link => link.Owner == parameters.CurrentUser;
            }

            if (existingSourceEntity != null)
            {
                Func<Tag, bool> valuePredicate = VariableValueHolder.GetFindValuesPredicate(existingSourceEntity);

                // Merely a warning if a quotation is given another variable values.
                if (existingTargetEntity != null)
                {
                    // The array is a snapshot of the matches; one warning is added for each
                    // matching link whose tag converts to a VariableValueHolder, so two existing
                    // values give two warnings.
                    foreach (var existingLink in existingTargetEntity.IncomingLinks.Where(link => link.Source is Tag tag && valuePredicate(tag) && icrPredicate(link)).ToArray())
                    {
                        var existingValue = VariableValueHolder.FromTag((Tag)existingLink.Source);
                        if (existingValue != null)
                        {
                            client.AddValidationWarning(new EntityHasAlreadyVariableValueWarning(this, sourceItem, targetItem, existingValue, parameters));
                        }
                    }
                }
            }

            // A missing value is an error on the source item whether or not the variable already
            // exists.
            if (sourceItem.VariableValue == null)
            {
                client.AddValidationError(new VariableValueNotGivenError(this, sourceItem, targetItem, InvalidItem.Source, existingSourceEntity, parameters));
            }
            else if (existingSourceEntity != null)
            {
                // Value rules run only for an existing variable; for a new variable neither the
                // value action's checks nor the duplicate check below is consulted.
                var action = new GetOrCreateVariableValueAction(parameters.Session);
                action.Variable = existingSourceEntity;
                action.Value = sourceItem.VariableValue;
                
                if (parameters.WorkUnit == null)
                {
                    action.CheckRules();
                }
                else
                {
                    action.CheckRules(parameters.WorkUnit);
                }

                // The action's errors and warnings are forwarded unchanged, so they surface
                // through this rule's client.
                foreach (var error in action.GetValidationErrors())
                {
                    client.AddValidationError(error);
                }

                foreach (var warning in action.GetValidationWarnings())
                {
                    client.AddValidationWarning(warning);
                }

                // Unlike the earlier predicate, this one matches only the requested value, so
                // linking the same value again is an error while a different existing value gave
                // only a warning.
                Func<Tag, bool> valuePredicate = sourceItem.VariableValue.GetFindValuePredicate(existingSourceEntity);
                if (existingTargetEntity != null && existingTargetEntity.IncomingLinks.Where(link => link.Source is Tag tag && valuePredicate(tag) && icrPredicate(link)).ToArray().Length != 0)
                {
                    client.AddValidationError(new EntitiesAlreadyLinkedError(this, sourceItem, targetItem, parameters));
                }
            }

            // Base checks always run last, whatever was reported above.
            base.CheckEntities(client, sourceItem, targetItem, existingSourceEntity, existingTargetEntity, project, relationType, ignoreRelationType, parameters);
        }

        protected override Link CreateLink(LinkableItem sourceItem, LinkableItem targetItem, Tag sourceEntity, Quotation targetEntity, Project project, 
            RelationType relationType, User author, User owner, LinkRule.Parameters parameters)
        {
            GetOrCreateVariableValueAction action = new GetOrCreateVariableValueAction(parameters.Session);
            action.Author = author;
            action.Owner = owner;
            action.Variable = sourceEntity;
            action.Value = sourceItem.VariableValue;

            // Falls back to the ambient transaction's work unit; the value tag may be created
            // here.
            Tag value = action.Execute(parameters.WorkUnit ?? WorkUnit.FromAmbientTransaction());

            Predicate<Link> icrPredicate = link => true;
            if (parameters.ForeInterCoderReliability)
            {
                icrPredicate = link => link.Owner == parameters.CurrentUser;
            }

            // Collects this quotation's links from any child tag of the variable, filtered by
            // ownership.
            IEnumerable<Link> links = targetEntity.IncomingLinks.Where(link => link.Source is Tag tag && tag.Parent == sourceEntity && icrPredicate(link)).ToArray();
            var existingLink = links.FirstOrDefault(link => link.Source == value);
            // Example: the quotation holds value A and B is requested, so A's link is deleted and
            // a new link from B is created; requesting A again instead returns A's existing link
            // and deletes the rest.
            links = links.Where(link => link.Source != value).ToArray();
            if (links.Any())
            {
                var deleteAction = new DeleteLinksAction(parameters.Session, links.ToArray());
                deleteAction.Execute(parameters.WorkUnit);
            }

            // The value tag, not the variable, is recorded as last used.
            parameters.LastUsedCodes.Add(value);

            if (existingLink != null)
            {
                return existingLink;
            }
            // The new link starts at the value tag, so the variable itself is never its source.
            return Link.CreateCodeQuotationLink(project, value, targetEntity, relationType, author, owner);
        }
    }
}
