/*
 * Contract for supplying entities as a set, so each appears once.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
	public interface IGetNetworkEntities
	{
		ISet<Entity> GetEntities();
	}
}
