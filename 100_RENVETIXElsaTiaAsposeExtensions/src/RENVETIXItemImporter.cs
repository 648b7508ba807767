/*
 * Collects imported items of type T and writes them to an XML file named by a new GUID in
 * OutDirectory. Subclasses fill ItemList and OutDirectory and implement the file-writing overload.
 * The public WriteToXML then reports the file path and COMPLETED to the callback, if there is one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Aspose.Cells;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
	public abstract class RENVETIXItemImporter<T> : RENVETIXLightCellsImporter
	{
		public List<T> ItemList;
		protected string OutDirectory;

		protected T CurrentItem;

		protected RENVETIXItemImporter(IConverterCallback callback): base(callback)
		{
		    ItemList = new List<T>();
		}

		protected abstract void WriteToXML(string filename);

		public void WriteToXML()
		{
			string uid = Guid.NewGuid().ToString().ToUpper();
			string xmlFile = Path.Combine(OutDirectory, uid + ".xml");
			WriteToXML(xmlFile);
			if (CallbackReceiver != null)
			{
				CallbackReceiver.URL(xmlFile);
				CallbackReceiver.Status((int)ReturnCodes.COMPLETED);
			}
		}
	}
}
