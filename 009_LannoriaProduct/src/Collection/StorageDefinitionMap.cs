/*
 * Keyed store of storage device definitions over DeviceMap's dictionary. The bulk Add overloads
 * cast each element of another map to StorageDevice and re-add it under its own ProductType.Name,
 * so the source map's keys are not kept.
 */
using System;                   

using Lannoria.Collection;

using Lannoria.Product.Definition;


using Lannoria.Product.Definition.Storage;





namespace Lannoria.Product.Collection
{
	[Serializable]
	public class StorageDefinitionMap : DeviceMap
	{
		/// <summary>
		/// Reads with 'as', so a stored value that is not a StorageDevice comes back as null
		/// instead of throwing.
		/// </summary>
		public StorageDevice this [string key]
		{
			get { return Dictionary[key] as StorageDevice; }
			set { Dictionary[key] = value; }
		}

		public void Add( string key, StorageDevice sd )
		{
			if ( key == null || sd == null )
				return;

			if ( Dictionary.Contains(key))
				return;

			Dictionary.Add(key,sd);
		}

		/// <summary>
		/// sd must be non-null because its ProductType.Name supplies the key; a null name makes the
		/// keyed Add skip the device.
		/// </summary>
		public void Add( StorageDevice sd )
		{
			Add ( sd.ProductType.Name, sd);
		}

		public void Add( StorageDefinitionMap storages )
		{
			foreach (StorageDevice storage in storages)		
				Add( storage );
		}

		public void Add( AutoLoaderMap autoloaders )
		{
			foreach (StorageDevice autoloader in autoloaders)		
				Add( autoloader );
		}

		public void Add( AutomationMap automations )
		{
			foreach (StorageDevice automation in automations)		
				Add( automation );
		}

		public void Add( TapeDriveMap tapedrives )
		{
			foreach (StorageDevice tapedrive in tapedrives)		
				Add( tapedrive );
		}
	}
}
