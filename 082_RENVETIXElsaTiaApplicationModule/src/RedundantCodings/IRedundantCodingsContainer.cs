/*
 * Visits redundant coding pairs, either as view models with a callback that returns a bool, or as
 * pairs with an action.
 */
using System;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.RedundantCodings
{
    public interface IRedundantCodingsContainer
    {
        bool WithRedundantCodingPairViewModelsDoWhile(Func<RedundantCodingPairViewModel, bool> action);

        void WithAllRedundantCodingPairsDo(Action<RedundantCodingPair> action);
    }
}
