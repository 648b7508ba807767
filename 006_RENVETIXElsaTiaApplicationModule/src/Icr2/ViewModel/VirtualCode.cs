/*
 * Base for items that show a colored, named code and collect their codings against a continuum
 * through an observer. Subclasses supply which continuum codes they stand for, and
 * SetContinuumCodings turns those codes into the AllContinuumCodings array.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Media;

    using RENVETIX.ElsaTia.BusinessFramework.Analysis;
    using RENVETIX.ElsaTia.Common;

    public abstract class VirtualCode
    {
        public abstract Brush ColorBrush { get; }
        public abstract string Name { get; }

        protected abstract IEnumerable<Code> GetContinuumCodes(Continuum continuum);
        public BusinessFramework.Analysis.Codings[] AllContinuumCodings { get; private set; }

        internal void SetContinuumCodings(Continuum continuum, Observer continuumObserver)
        {
            // Without an observer the codings are cleared to null rather than an empty array.
            if (continuumObserver == null)
            {
                AllContinuumCodings = null;
                return;
            }

            // A null code sequence counts as empty, and codes for which the observer returns no
            // codings are dropped from the array.
            var continuumCodes = this.GetContinuumCodes(continuum) ?? [];
            this.AllContinuumCodings = continuumCodes.Select(continuumCode => continuumObserver?.GetCodings(continuumCode))
                                                    .ExceptNulls()
                                                    .ToArray();
        }
    }
}
