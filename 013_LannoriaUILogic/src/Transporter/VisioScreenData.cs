/*
 * Carries the BOM, design and solution for the Visio page. It exposes the page title plus the
 * solution's GUID and the design's Name as node and parent IDs, so design and solution must be set
 * before any of these getters is read.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.BillOfMaterial;
using Lannoria.Network;
using Lannoria.Project;

namespace Lannoria.UILogic.Transporter
{
	[Serializable]
	public class VisioScreenData : Transporter_
	{
		#region member data
		public UIData bomBOMInfoUiData = new UIData();
		public UIData bomAccessoryInfoUiData = new UIData();
		public BOM Bom = null;
		public Design design = null;
		public Solution solution = null;
		public UIData visioNodeIDUiData = new UIData();
		public UIData visioParentNodeIDUiData = new UIData();
		#endregion member data

		#region Public member methods

		#region Control data setters and getters

		#region Custom data setters and getters
		public UIData datactrtxtScreenTitle
		{
			get{ 
				ScreenTitle.format = EnumDataFormat.DF_STRING;
				// For project P1, design D1 and solution S2 this gives "P1: System: D1: Solution
				// Sets: S2: Visio".
				ScreenTitle.stringData = this.Project.Name + ": System: " 
					+ design.Name + ": Solution Sets: " + this.solution.Name + ": Visio";  
				return ScreenTitle; 
			}
		}

		public UIData datactrNodeIDUiData
		{
			get{ 
				visioNodeIDUiData.format = EnumDataFormat.DF_STRING;
				visioNodeIDUiData.stringData = ( solution.GUID.ToString() );
				return visioNodeIDUiData; 
			}
		}
		public UIData datactrParentNodeIDUiData
		{
			get{ 
				visioParentNodeIDUiData.format = EnumDataFormat.DF_STRING;
				// Uses the design's Name, as the summary page does, not a GUID.
				visioParentNodeIDUiData.stringData = ( design.Name );
				return visioParentNodeIDUiData; 
			}
		}
		#endregion Custom data setters and getters

		#endregion Control data setters and getters
		
		#endregion Public member methods
	}
}
