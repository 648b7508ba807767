/*
 * Acts as a virtual code for one code definition. Its color comes from the definition and its name
 * from the wrapped tag cast to Entity, and it selects the continuum's TagCode entries whose tag
 * equals that wrapped tag.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
	internal sealed class SemanticDomainCodingVirtualCode : VirtualCode
	{
		public SemanticDomainCodingVirtualCode(CodeDefinition code)
		{
			Code = code;
		}

		public CodeDefinition Code { get; }
		public override Brush ColorBrush => Code.ColorBrush;
		public override string Name => ((Entity)Code.WrappedTag).Name;
		public override string ToString()
		{
			return Code?.ToString() ?? base.ToString();
		}

		protected override IEnumerable<Code> GetContinuumCodes(Continuum continuum)
		{
			return continuum.Codes.Where(cc => (cc as TagCode)?.Tag == Code.WrappedTag);
		}
	}
}
