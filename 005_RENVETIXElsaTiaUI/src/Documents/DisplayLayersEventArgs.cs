/*
 * Event data holding a sequence of layers, which is stored as given without a null check.
 */
using System;
using System.Collections.Generic;

using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Documents
{
	public class DisplayLayersEventArgs : EventArgs
	{
		public IEnumerable<Layer> Layers { get; }

		public DisplayLayersEventArgs(IEnumerable<Layer> layers) {
			Layers = layers;
		}
	}
}
