/*
 * Classifies import validation outcomes by whether they are critical and still unresolved; every
 * subtype here is critical. Missing documents and failed initialisation stay unresolved, while a
 * resource-based result becomes resolved once its resource's LastValidationState is Ok.
 */
using RENVETIX.ElsaTia.ProjectTransfer.Legacy;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import
{
	public abstract class LegacyProjectValidationResult
	{
		public abstract bool IsCritical { get; }
		public abstract bool IsUnresolved { get; }

		public bool IsCriticalUnresolved => IsCritical && IsUnresolved;


	}

	public class LegacyProjectValidationResultMissingDocuments : LegacyProjectValidationResult
	{
		public override bool IsCritical => true;
		public override bool IsUnresolved => true;
	}

	public class LegacyProjectValidationResultFailedToInit : LegacyProjectValidationResult
	{
		public override bool IsCritical => true;
		public override bool IsUnresolved => true;
	}

	public class LegacyProjectResourceBasedValidationResult : LegacyProjectValidationResult
	{
		public LegacyProjectResource Resource { get; }
		public override bool IsCritical => true;
		public override bool IsUnresolved => Resource.LastValidationState != LegacyProjectResource.ValidationState.Ok;

		public LegacyProjectResourceBasedValidationResult(LegacyProjectResource resource)
		{
			Resource = resource;
		}
	}

}
