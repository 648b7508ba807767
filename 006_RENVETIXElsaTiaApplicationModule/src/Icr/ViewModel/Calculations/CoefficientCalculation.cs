/*
 * Computes one inter-coder agreement value for a single item. Prepare requires at least two
 * coders. Calculate intersects the item's continuum, limited to the chosen users, tags and tag
 * groups, and passes the result to the subclass's CalculateCoefficient. The intersection is
 * steered by delegates built here: predicates that keep only selected users and codes, and
 * callbacks that supply selected ones not yet present. The value lands in Coefficient, which a
 * subclass's Complete can then publish to the item.
 */
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Documents;
using ModelMappings = RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations
{
    using Code = RENVETIX.ElsaTia.BusinessFramework.Analysis.Code;

    internal abstract class CoefficientCalculation
    {
        public readonly User[] Users;
        public readonly Tag[] Codes;
        public readonly TagGroup[] Groups;

        public readonly UiString ProgressText;
        public readonly Continuum Continuum;
        public readonly IItemWithCoefficient Item;

        /// <summary>
        /// Stays NaN until Calculate assigns it, so a calculation that never ran reads as NaN.
        /// </summary>
        public double Coefficient = double.NaN;

        public CoefficientCalculation(IItemWithCoefficient item, Continuum continuum, User[] users, Tag[] codes, TagGroup[] groups, UiString progressText)
        {
            Item = item;
            Users = users;
            Codes = codes;
            Groups = groups;
            Continuum = continuum;
            ProgressText = progressText;
        }

        public abstract double CalculateCoefficient(IntersectedContinuum intersectedContinuum);

        /// <summary>
        /// Null or one coder leaves nothing to compare, so the item gets NaN plus an explanatory
        /// text, and false tells the caller to skip this calculation.
        /// </summary>
        public virtual bool Prepare()
        {
            if (Users == null || Users.Length < 2)
            {
                Item.Coefficient = double.NaN;
                Item.CoefficientText = new Run(UiStrings.Global__Add_at_least_two_coders_to_enable_Intercoder_Mode.UiString());
                return false;
            }

            return true;
        }

        public virtual void Calculate(CalculationParameters parameters)
        {
            var parameters1 = GetIntersectParameters(parameters);
            var continuum1 = Continuum.Intersect(parameters1);
            // Any is false both for no intersections and when every one is irrelevant; in either
            // case nothing disagrees, so agreement is taken as full, 1.
            if (continuum1.Intersections.Any(i => !i.IsIrrelevant))
            {
                Coefficient = CalculateCoefficient(continuum1);
            }
            else
            {
                Coefficient = 1d;
            }
        }

        public virtual void Complete() { /* Usually there is nothing that must be done to complete the Calculation */ }

        /// <summary>
        /// The method groups become delegates bound to this instance, so the intersection reads
        /// this calculation's Users, Codes and Groups whenever it calls them.
        /// </summary>
        protected IntersectParameters GetIntersectParameters(CalculationParameters parameters)
        {
            return new IntersectParameters
            {
                AdditionalCodes = GetAdditionalCodes,
                AdditionalObservers = GetAdditionalCoders,
                CodePredicate = CodePredicate,
                ObserverPredicate = CoderPredicate,
                WorkClient = parameters.WorkClient,
            };
        }

        private IEnumerable<Code> GetAdditionalCodes(IEnumerable<Code> currentCodes)
        {
            var currentTags = currentCodes.OfType<ModelMappings.TagCode>().Select(code => code.Tag).ToArray();
            var currentTagGroups = currentCodes.OfType<ModelMappings.TagGroupCode>().Select(code => code.TagGroup).ToArray();
            // Except gives a distinct set difference: with Codes {A, B, C} and a current TagCode
            // for A, new tag codes for B and C are returned, followed by group codes for selected
            // groups not yet present.
            return Codes.Except(currentTags).Select(tag => new ModelMappings.TagCode(tag)).Concat<Code>(Groups.Except(currentTagGroups).Select(group => new ModelMappings.TagGroupCode(group)));
        }

        private IEnumerable<Observer> GetAdditionalCoders(IEnumerable<Observer> currentCoders)
        {
            var currentUsers = currentCoders.OfType<ModelMappings.UserObserver>().Select(observer => observer.User).ToArray();
            // Selected users not already among the observers are wrapped as new UserObserver
            // entries; observers of other kinds are ignored when checking what is present.
            return Users.Except(currentUsers).Select(user => new ModelMappings.UserObserver(user));
        }

        private bool CodePredicate(Code code)
        {
            // && binds before ||, so a code passes if it is the code of a selected tag or of a
            // selected group; any other Code kind is rejected.
            return code is ModelMappings.TagCode && Codes.Contains(((ModelMappings.TagCode)code).Tag) || code is ModelMappings.TagGroupCode && Groups.Contains(((ModelMappings.TagGroupCode)code).TagGroup);
        }

        private bool CoderPredicate(Observer observer)
        {
            // Only UserObserver instances whose user is in Users pass; other observer kinds are
            // always filtered out.
            return observer is ModelMappings.UserObserver && Users.Contains(((ModelMappings.UserObserver)observer).User);
        }

        public override string ToString()
        {
            return GetType() + ": " + ProgressText;
        }
    }
}
