/*
 * Fills the solution-set list of one design. The list property rebuilds a SolutionInfo row for
 * each solution in dsgn every time it is read, and the title names the project and the design's
 * description. dsgn must be set before any getter runs.
 */
using System;

using Lannoria.Product.Manager;
using Lannoria.Product;
using Lannoria.Network.Node.OS;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Node;
using Lannoria.UILogic.Screens.Control;
using Lannoria.Network;
using Lannoria.Project;
using Lannoria.Network.Node.Device;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.BillOfMaterial;
using Lannoria.Product.Definition;
using Lannoria.Network.Node.Device.Storage;


namespace Lannoria.UILogic.Transporter
{
	[Serializable]
	public class SolutionSummaryScreenData : Transporter_
	{
		#region member data
		public Design dsgn = null;
		#endregion member data

		#region Public member methods

		public UIData solutionUiData = new UIData();

		#region Control data setters and getters
		public UIData datactrListSolutionInfo
		{
			get { 
				solutionUiData.format = EnumDataFormat.DF_SOLUTIONINFO;
				// Clearing first keeps rows from earlier reads from piling up in the shared list.
				solutionUiData.solutionInfoList.Clear();
				foreach (Solution s in dsgn.Solutions)
				{
					SolutionInfo solInfo = new SolutionInfo();
						solInfo.Relevance = (s.Summary.RelevancyPercentage.ToString("###.#"));
						solInfo.Description = s.Description;
						solInfo.NumberOfTapes = ( (int)s.Summary.TapeMediaCount );
						solInfo.NumberOfDrives = (int)s.Summary.TapeDriveCount;
						solInfo.OBDRSupport = (bool)s.Summary.OBDRSupport;
						solInfo.ISVQualified = (bool)s.Summary.IsQualifiedByISV;
						solInfo.Reference = string.Empty;
						// Rows are keyed by the solution's GUID text, while the parent key set
						// next is the design's Name rather than an ID.
						solInfo.NodeId = s.GUID.ToString();
						solInfo.ParentNodeId = dsgn.Name;
						solutionUiData.solutionInfoList.Add(solInfo);
				}  
				return solutionUiData; 
			}
			set
			{
				// The next get clears the list and rebuilds it from dsgn, so this does not change
				// which solutions appear.
				solutionUiData.Copy(value);
			}
		}

		#region Custom data setters and getters
		public UIData datactrtxtScreenTitle
		{
			get{ 
				ScreenTitle.format = EnumDataFormat.DF_STRING;
				ScreenTitle.stringData = this.Project.Name + ": System: " 
					+ dsgn.Description + ": Solution Sets" ;  
				return ScreenTitle; 
			}
		}

		#endregion Custom data setters and getters
		
		#endregion Control data setters and getters
		
		#endregion Public member methods
	}
}
