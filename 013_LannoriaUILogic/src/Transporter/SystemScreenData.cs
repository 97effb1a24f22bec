/*
 * Binds the system options page to Project.System. Each check box getter copies one boolean from
 * the project into its cached UIData, and each setter copies the incoming UIData into that cache
 * and writes its boolData back. Two radio buttons share the single ManualTapeConnection flag, and
 * the Back button is enabled only once some design holds a solution.
 */
using System;

using Lannoria.Product.Manager;
using Lannoria.Product;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Node;
using Lannoria.UILogic.Screens.Control;
using Lannoria.Network;
using Lannoria.Project;
using Lannoria.Network.Node.Device;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;



namespace Lannoria.UILogic.Transporter
{
	[Serializable]
	public class SystemScreenData : Transporter_
	{
		#region Public member methods
		public UIData systemUiData = new UIData();

		public UIData systemExtDiskUiData = new UIData();
		public UIData systemNetworkUiData = new UIData();
		public UIData systemAutoScheduleUiData = new UIData();

		public UIData systemManualUiData = new UIData();
		public UIData systemAutoUiData = new UIData();


		#region Control data setters and getters

		public UIData datactrChkExternalDiskAray
		{
			get { 
				systemExtDiskUiData.format = EnumDataFormat.DF_BOOL;
				// Reads the live project value each time, so a change made elsewhere shows on the
				// next get.
				systemExtDiskUiData.boolData = this.Project.System.ExternalDiskArray;
				return systemExtDiskUiData; 
			}
			set
			{	
				systemExtDiskUiData.Copy(value);
				this.Project.System.ExternalDiskArray = systemExtDiskUiData.boolData;
			}
		}

		public UIData datactrChkNetworkComponents
		{
			get { 
				systemNetworkUiData.format = EnumDataFormat.DF_BOOL;
				systemNetworkUiData.boolData = this.Project.System.NetworkComponent;
				return systemNetworkUiData; 
			}
			set
			{
				systemNetworkUiData.Copy(value);
				this.Project.System.NetworkComponent = systemNetworkUiData.boolData;
			}
		}

		public UIData datactrChkAutoScheduleCalc
		{
			get { 
				systemAutoScheduleUiData.format = EnumDataFormat.DF_BOOL;
				systemAutoScheduleUiData.boolData = this.Project.System.AutoscheduleCalculation;
				return systemAutoScheduleUiData; 
			}
			set
			{
				systemAutoScheduleUiData.Copy(value);
				this.Project.System.AutoscheduleCalculation = systemAutoScheduleUiData.boolData;
			}
		}


		public UIData datactrrdbtnManualConnection
		{
			get { 
				systemManualUiData.format = EnumDataFormat.DF_BOOL;
				systemManualUiData.boolData = this.Project.System.ManualTapeConnection;
				return systemManualUiData; 
			}
			set
			{
				systemManualUiData.Copy(value);
				// Only a true value writes. When the checked radio reports true and the unchecked
				// one reports false, the false update cannot undo the choice in either order:
				// choosing auto sets ManualTapeConnection false, and the manual button's false is
				// ignored.
				if(systemManualUiData.boolData==true)
					this.Project.System.ManualTapeConnection = true;
			}
		}

		public UIData datactrrdbtnAutoConnection
		{
			get { 
				systemAutoUiData.format = EnumDataFormat.DF_BOOL;
				// Reports the opposite of ManualTapeConnection.
				systemAutoUiData.boolData = !this.Project.System.ManualTapeConnection;
				return systemAutoUiData; 
			}
			set
			{
				systemAutoUiData.Copy(value);
				// Mirror of the manual setter: true clears ManualTapeConnection, and false leaves
				// it as it is.
				if(systemAutoUiData.boolData==true)
					this.Project.System.ManualTapeConnection = false;
			}
		}

		#region Custom data setters and getters
		
		/// <summary>
		/// Enabled when at least one design has one or more solutions; with no designs it stays
		/// false. It shares systemUiData with datactrbtnNext, so read its value before calling the
		/// other getter.
		/// </summary>
		public UIData datactrbtnBack
		{
			get
			{ 
				systemUiData.format = EnumDataFormat.DF_BUTTON;
				systemUiData.boolData = false;
				foreach(Design dsgn in this.Project.Designs)
				{
					if(dsgn.Solutions.Count>0)
					{
						systemUiData.boolData = true;
						break;
					}
				}
				return systemUiData; 
			}
		}

		public UIData datactrbtnNext
		{
			get{ 
				systemUiData.format = EnumDataFormat.DF_BUTTON;
				// Always enabled.
				systemUiData.boolData = true;
				return systemUiData; 
			}
		}

		public UIData datactrtxtScreenTitle
		{
			get{ 
				ScreenTitle.format = EnumDataFormat.DF_STRING;
				ScreenTitle.stringData = this.Project.Name + ": System";  
				return ScreenTitle; 
			}
		}

		#endregion Custom data setters and getters
		
		#endregion Control data setters and getters
		#endregion Public member methods
	}
}
