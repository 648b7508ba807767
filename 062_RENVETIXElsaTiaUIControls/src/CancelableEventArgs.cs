/*
 * Lets handlers veto a request, either directly or through an awaited async check.
 */
using System;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.UI.Controls;

public class CancelableEventArgs : EventArgs
{
	public bool Cancel { get; set; }

	public Func<Task<bool>> AsyncHandler { get; set; }
}
