/*
 * Backs a screen for a server's internal tape drive. Each datactr property builds a UIData value
 * for one screen control from the drive node and the device catalogue, and its setter copies the
 * control's value back. The technology list gathers the distinct families of all catalogued tape
 * media, and the model list shows the media of the chosen family. Picking either one can replace
 * the drive's DeviceDefinition with a catalogue drive that takes that media, through DriveFor. The
 * technology getter caches its pick in strTapeTechnology, and the model getter falls back on it
 * when the drive has no default media, so technology should be read before model.
 */
using System;
using System.Collections.Specialized;

using Lannoria;
using Lannoria.Network;
using Lannoria.Product.Definition;

using Lannoria.Product.Collection;
using Lannoria.Product.Manager;
using Lannoria.Product.Definition.Accessories;

using Lannoria.Common.Quantity;
using Lannoria.Product;

using Lannoria.UILogic.Comparators;
using Lannoria.UILogic.Screens.Control.UIData;

using Lannoria.Network.Node;

using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;

using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Query;


using UIData = Lannoria.UILogic.Screens.Control.UIData;


namespace Lannoria.UILogic.Transporter
{
    public class InternalTapeScreenData : Transporter_
    {
        /// <summary>
        /// Parent server, read only for the parent node ID, so it must be set before
        /// datactrhidParentNodeID is read.
        /// </summary>
        public	ServerNode	    		computer;
		/// <summary>
		/// Drive node being edited. It starts null, and every property except the mount location
		/// and parent node ID dereferences it, so it must be assigned before those are read.
		/// </summary>
		public	TapeDriveNode			internalTape = null;

        public  UIData.UIData		internalTapeScreenUiData		    = new UIData.UIData();
		/// <summary>
		/// One buffer per control. Each getter rewrites and returns the same instance, so a
		/// reference kept from an earlier read reflects later reads and sets.
		/// </summary>
		public	UIData.UIData		internalTapeNameScreenUiData	    = new UIData.UIData();
		public	UIData.UIData		internalTapeTechnologyScreenUiData	= new UIData.UIData();
		public	UIData.UIData		internalTapeModelScreenUiData		= new UIData.UIData();
		public	UIData.UIData		internalTapeNatCapScreenUiData		= new UIData.UIData();
		public	UIData.UIData		internalTapeMtLocScreenUiData		= new UIData.UIData();
		public	UIData.UIData		internalTapeInterfaceScreenUiData	= new UIData.UIData();
		public	UIData.UIData		internalTapeNodeIDScreenUiData		= new UIData.UIData();
		public	UIData.UIData		internalTapeParentNodeIDScreenUiData    = new UIData.UIData();

		/// <summary>
		/// Family picked by the last successful read of datactrddlTapeTechnology.
		/// </summary>
		internal string strTapeTechnology = string.Empty;

        public InternalTapeScreenData()
		{
		}
		
		public UIData.UIData datactrtxtTapeName
		{
			get
			{
				this.internalTapeNameScreenUiData.format = EnumDataFormat.DF_STRING;
				// An unnamed drive is shown with a placeholder name, and reading does not change
				// the node's Name.
				if(null == this.internalTape.Name || string.Empty == this.internalTape.Name)
				{
					this.internalTapeNameScreenUiData.stringData = "Internal Tape1";
				}
				else
				{
					this.internalTapeNameScreenUiData.stringData = this.internalTape.Name;
				}
				return this.internalTapeNameScreenUiData;
			}
			set
			{
				this.internalTapeNameScreenUiData.Copy(value);
				// The control's text is written to the node, so a placeholder that is shown and
				// posted back becomes the real name.
				this.internalTape.Name = this.internalTapeNameScreenUiData.stringData;
			}
		}


		public UIData.UIData datactrddlTapeTechnology
		{
			get
			{
				try
				{
					this.internalTapeTechnologyScreenUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
					this.internalTapeTechnologyScreenUiData.drpdwnLstData.Items.Clear();
					this.internalTapeTechnologyScreenUiData.drpdwnLstData.DataArray.Clear();
					StringCollection strTapeTechnologies = new StringCollection();

                    // Families are taken from every tape media of every media group, in order of
                    // first appearance, and empty families and repeats are skipped.
                    DeviceMap internalTapeDeviceMap = ManagerDevice.Instance().ManagerAccessories.ManagerMediaGroup;
                    foreach(MediaGroup group in internalTapeDeviceMap)
                        foreach(MediaDefinition tape in group.arrTapeMedia)
						    if(strTapeTechnologies.Contains(tape.Family) == false && string.Empty != tape.Family)
						    {
						    	strTapeTechnologies.Add(tape.Family);	
                        }
					int CurrentSelection = 0;
                    string strFamily = string.Empty;
                    // A drive without a definition or without a default media has no current
                    // family.
                    MediaDefinition media = null == internalTape.DeviceDefinition ? null : internalTape.DeviceDefinition.DefaultMedia;

					if (null != media)
						strFamily = media.Family;


					// Get the Technology
                    for (int index = 0; index < strTapeTechnologies.Count; index++)
                    {
                        string strDevice = strTapeTechnologies[index];
                        this.internalTapeTechnologyScreenUiData.drpdwnLstData.Items.Add(strDevice);
                        this.internalTapeTechnologyScreenUiData.drpdwnLstData.DataArray.Add(strDevice);


                        // With no current family, the first listed family is adopted, so index 0
                        // is selected.
                        if (strFamily == string.Empty)
                            strFamily = strDevice;

                        // For example, families [A, B] and a default media of family B give
                        // selection 1, while a family not in the list leaves the selection at 0.
                        if (strFamily.Equals(strDevice))
                            CurrentSelection = index;
                    }

                    this.internalTapeTechnologyScreenUiData.drpdwnLstData.SelectedIndex = CurrentSelection;
					this.strTapeTechnology = this.internalTapeTechnologyScreenUiData.drpdwnLstData.Items[CurrentSelection];
				}
				catch(Exception exception)
				{
					// A failure is only traced, and the partly filled UIData is still returned.
					Diagnostics.Trace.WriteLine("Exception in Class " + this.GetType().ToString());
					Diagnostics.Trace.WriteLine(exception.Message);	
				}
				return this.internalTapeTechnologyScreenUiData;
			}
			set
			{
				this.internalTapeTechnologyScreenUiData.Copy(value);	
				// Another technology than the drive's takes the first drive for a media of it.
				string family = this.internalTapeTechnologyScreenUiData.drpdwnLstData.SelectedItem;
				MediaDefinition current = null == internalTape.DeviceDefinition ? null : internalTape.DeviceDefinition.DefaultMedia;
				foreach (MediaGroup group in ManagerDevice.Instance().ManagerAccessories.ManagerMediaGroup)
					foreach (MediaDefinition tape in group.arrTapeMedia)
						if (tape.Family.Equals(family) && (current == null || !current.Family.Equals(family)))
						{
							// Once the drive's default media belongs to the picked family, the
							// condition fails for the remaining media. If DriveFor keeps a drive
							// of another family, the next media of the family is tried. Picking
							// the drive's current family changes nothing.
							internalTape.DeviceDefinition = DriveFor(tape);
							current = null == internalTape.DeviceDefinition ? null : internalTape.DeviceDefinition.DefaultMedia;
						}
			}
		}

		public UIData.UIData datactrddlTapeModel
		{
			get
			{
				try
				{
					this.internalTapeModelScreenUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
					this.internalTapeModelScreenUiData.drpdwnLstData.Items.Clear();
					this.internalTapeModelScreenUiData.drpdwnLstData.DataArray.Clear();

                    MediaDefinition media = null == internalTape.DeviceDefinition ? null : internalTape.DeviceDefinition.DefaultMedia;

					String strProductName = string.Empty;

					// This fallback is used only when the drive has no default media, and it
					// relies on the technology getter having run earlier.
					string strFamily = strTapeTechnology;
					
					if (null != media)
					{
						strFamily = media.Family;
						strProductName = media.ProductName;
					}

					int CurrentSelection = 0;
                    int pos = 0;
                    DeviceMap mediaDeviceMap = ManagerDevice.Instance().ManagerAccessories.ManagerMediaGroup;

                    foreach (MediaGroup group in mediaDeviceMap)
                        foreach (MediaDefinition tape in group.arrTapeMedia)
						    if (tape.Family.Equals(strFamily) == true)
						    {
						        this.internalTapeModelScreenUiData.drpdwnLstData.Items.Add(tape.DisplayName);
                                this.internalTapeModelScreenUiData.drpdwnLstData.DataArray.Add(tape);

                                // With no current product, the first listed media's product is
                                // adopted and index 0 stays selected. With a current product, the
                                // last media that matches it wins.
                                if (strProductName == string.Empty)
						        {
						        	strProductName = tape.ProductName;
						        }
                                else if (strProductName.Equals(tape.ProductName) == true)
                                {
                                    CurrentSelection = pos;
                                }
						        pos++;
                            }

					this.internalTapeModelScreenUiData.drpdwnLstData.SelectedIndex = CurrentSelection;
                    // Reading the list also sets the drive definition to one that takes the
                    // selected media, so a get changes the model. For example, media A, B and C
                    // with default media B select index 1, and DriveFor keeps the current drive
                    // when it supports B.
                    internalTape.DeviceDefinition = DriveFor((MediaDefinition)this.internalTapeModelScreenUiData.drpdwnLstData.DataArray[CurrentSelection]);
                }
				catch(Exception exception)
				{
					Diagnostics.Trace.WriteLine("Exception in Class " + this.GetType().ToString());
					Diagnostics.Trace.WriteLine(exception.Message);	
				}
				return this.internalTapeModelScreenUiData;
			}

			set
			{    
				this.internalTapeModelScreenUiData.Copy(value);
				// A selection of -1 or an empty media list leaves the definition unchanged.
				int selected = this.internalTapeModelScreenUiData.drpdwnLstData.SelectedIndex;
				if(-1 != selected && 0 < this.internalTapeModelScreenUiData.drpdwnLstData.DataArray.Count)
				{
                    // DataArray holds the media in the same order as Items; a media of another
                    // technology than the one picked is left to the technology's drive.
                    MediaDefinition tape = (MediaDefinition)this.internalTapeModelScreenUiData.drpdwnLstData.DataArray[this.internalTapeModelScreenUiData.drpdwnLstData.SelectedIndex];
                    if (tape.Family.Equals(this.internalTapeTechnologyScreenUiData.drpdwnLstData.SelectedItem))
                        internalTape.DeviceDefinition = DriveFor(tape);
				}
			}
		}

		/// <summary>
		/// The drive for a media: the page's drive when it takes the media, else the first
		/// catalogue drive that does.
		/// </summary>
		private TapeDrive DriveFor(MediaDefinition media)
		{
			// When no catalogue drive supports the media either, the current definition is
			// returned unchanged, and it may be null.
			if (null != internalTape.DeviceDefinition && internalTape.DeviceDefinition.SupportedMedias.Contains(media.ProductName))
				return internalTape.DeviceDefinition;
			foreach (TapeDrive drive in ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindAll(new MediaTapeDriveComparator(media.ProductName)))
				return drive;
			return internalTape.DeviceDefinition;
		}

		public UIData.UIData datactrtxtNativeCapacity
		{
			get
			{
				try
				{
					this.internalTapeNatCapScreenUiData.format = EnumDataFormat.DF_INT;
					// 500 is shown when the drive has no default media, when no catalogue media
					// shares its product name, or when the conversion below fails.
					this.internalTapeNatCapScreenUiData.intData = 500;
                    MediaDefinition media = null == internalTape.DeviceDefinition ? null : internalTape.DeviceDefinition.DefaultMedia;

					String ProductName = string.Empty;

					if(null != media)
					{
						ProductName = media.ProductName;
					}
					if(string.Empty != ProductName)
					{
                        DeviceMap mediaDeviceMap = ManagerDevice.Instance().ManagerAccessories.ManagerMediaGroup;

                        foreach (MediaGroup group in mediaDeviceMap)
                            foreach (MediaDefinition tape in group.arrTapeMedia)
								if(ProductName.Equals(tape.ProductName) == true)
								{
                                    // Convert.ToInt16 limits the value to the Int16 range. A
                                    // larger capacity raises an overflow that the catch traces,
                                    // and the value stays at 500.
                                    this.internalTapeNatCapScreenUiData.intData = Convert.ToInt16(tape.Capacity.Value);
									// break leaves only the inner loop, so a later media group
									// with the same product name overwrites the value.
									break;
								}
					}
				}
				catch(Exception exception)
				{
					Diagnostics.Trace.WriteLine("Exception in Class " + this.GetType().ToString());
					Diagnostics.Trace.WriteLine(exception.Message);	
				}
				return this.internalTapeNatCapScreenUiData;
			}

			set
			{
				// The posted capacity is kept only in the buffer and is overwritten by the next
				// read.
				this.internalTapeNatCapScreenUiData.Copy(value);	
			}
		}

		public UIData.UIData datactrddlMountLocation
		{
			get
			{
				// Mount location is not derived from the drive, and the getter returns whatever
				// was last copied in.
				return this.internalTapeMtLocScreenUiData;
			}
			set
			{
				this.internalTapeMtLocScreenUiData.Copy(value);	
			}
		}

		public UIData.UIData datactrddlInterface
		{
			get
			{
				this.internalTapeInterfaceScreenUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
				this.internalTapeInterfaceScreenUiData.drpdwnLstData.Items.Clear();
				this.internalTapeInterfaceScreenUiData.drpdwnLstData.DataArray.Clear();

                MediaDefinition media = null == internalTape.DeviceDefinition ? null : internalTape.DeviceDefinition.DefaultMedia;

				if(null != media)
				{
					DeviceMap aTapeDriveMap = null;
					if(string.Empty != media.ProductName)
					{
						// Lists the connector types of every catalogue drive that supports the
						// default media, one entry per connector definition, with repeats kept.
						MediaTapeDriveComparator aTapeDriveComparator = new MediaTapeDriveComparator(media.ProductName);
						aTapeDriveMap = ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindAll(aTapeDriveComparator);
					}
					foreach(TapeDrive aTape in aTapeDriveMap)
					{
						if(aTape.ExternalInterface.Defs.Count > 0)
						{
							foreach(ConnectorDefinition aConnType in aTape.ExternalInterface.Defs)
							{
								this.internalTapeInterfaceScreenUiData.drpdwnLstData.Items.Add(aConnType.Type.ToString());
							}
						}
					}
				}
				// Index 0 is selected even when no connector was listed.
				this.internalTapeInterfaceScreenUiData.drpdwnLstData.SelectedIndex =0;

				return this.internalTapeInterfaceScreenUiData;
			}
			set
			{
				// The chosen interface is kept only in the buffer, and the next read rebuilds the
				// list and resets the selection to 0.
				this.internalTapeInterfaceScreenUiData.Copy(value);
					
			}
		}

		public UIData.UIData datactrhidNodeID
		{
			get
			{
				this.internalTapeNodeIDScreenUiData.format = EnumDataFormat.DF_STRING;
				// Read-only hidden value that carries the drive node's GUID as a string.
				this.internalTapeNodeIDScreenUiData.stringData = this.internalTape.GUID.ToString();
				return this.internalTapeNodeIDScreenUiData;
			}
		}

		public UIData.UIData datactrhidParentNodeID
		{
			get
			{
				this.internalTapeParentNodeIDScreenUiData.format = EnumDataFormat.DF_STRING;
				// Carries the owning server's GUID, so computer must be set before this is read.
				this.internalTapeParentNodeIDScreenUiData.stringData = this.computer.GUID.ToString();
				return this.internalTapeParentNodeIDScreenUiData;
			}
		}


	}
}
