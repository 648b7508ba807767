/*
 * Result of a legacy project check: valid, or no version found.
 */
namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common;

public enum ProjectIntegrity
	{
	Ok, 
	InvalidFormat_NoVersionDetected
	}
