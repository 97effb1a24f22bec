/*
 * Accessory summary that holds media, cable and extender kit names as plain string lists. Print
 * logs each name under its list's category, then the inherited ProductType.
 */
using System.Diagnostics;                  
using System;                             
using System.Collections.Specialized;


namespace Lannoria.Product.Definition
{
	[Serializable]
	public class AccessoriesType: Device
	{
		#region Public 'Public' Methods
		public AccessoriesType()
		{}

		public override void Print()
		{
			int index = 0;
			Trace.Write("Class AccessoriesType Start*****", String.Empty );
			
			index = 0;
			// The lists are logged in a fixed order (media, cables, extender kits), and an empty
			// list adds no lines between the markers.
			while(index < arrMedia.Count)
			{
				Trace.Write( arrMedia[index] , "Media");
				index++;
			}
			index = 0;
			while(index < arrCables.Count)
			{
				Trace.Write( arrCables[index] , "Cables");
				index++;
			}
			index = 0;
			while(index < arrExtenderKits.Count)
			{
				Trace.Write( arrExtenderKits[index] , "Extender Kits");
				index++;
			}
			
			Trace.Write("Class AccessoriesType End*****", String.Empty );

			base.Print();
		}
		#endregion	

		#region Data Members
		public StringCollection arrMedia		= new StringCollection();
		public StringCollection arrCables		= new StringCollection();
		public StringCollection arrExtenderKits = new StringCollection();
		#endregion
}
}
