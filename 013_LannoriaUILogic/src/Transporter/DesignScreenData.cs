/*
 * Supplies the design screen with label text for each preference level held in requirement, a row
 * for each solution in dsgn, and a title. requirement and dsgn must be set before any getter is
 * read. Setters discard posted values, so the screen is read-only from this object's side.
 */
using System;
using Lannoria.Project;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

namespace Lannoria.UILogic.Transporter
{
	[Serializable]
	public class DesignScreenData : Transporter_
	{
		public UIData designScreenUiData = new UIData();
		public UIData designScreenCostUiData = new UIData();
		public UIData designScreenPerformanceUiData = new UIData();
		public UIData designScreenCapacityUiData = new UIData();
		public UIData designScreenManagebialityUiData = new UIData();
		public UIData designScreenReliabilityUiData = new UIData();
		public UIData designScreenScalabilityUiData = new UIData();
		public UIData designScreenAvailabilityUiData = new UIData();
		public UIData designScreenMediaRetentionUiData = new UIData();
		public UIData designScreenNodeIDUiData = new UIData();

		/// <summary>
		/// Source of every Desired level label. Each getter formats its value with ToString.
		/// </summary>
		public PreferencesParameters requirement;
		public Design dsgn;

		#region DesignScreen.aspx Properites
		public UIData datactrlblCost
		{	
			get
			{
				designScreenCostUiData.format = EnumDataFormat.DF_STRING;
				designScreenCostUiData.stringData = requirement.DesiredLevelCost.ToString();
				return designScreenCostUiData;
			}
			set
			{
				
			}
		}
		public UIData datactrlblPerformance
		{
			get
			{
				designScreenPerformanceUiData.format = EnumDataFormat.DF_STRING;
				designScreenPerformanceUiData.stringData = requirement.DesiredLevelPerformance.ToString();
				return designScreenPerformanceUiData;
			}
			set
			{
				
			}
		}
		public UIData datactrlblCapacity
		{
			get
			{
				designScreenCapacityUiData.format = EnumDataFormat.DF_STRING;
				designScreenCapacityUiData.stringData = requirement.DesiredLevelCapacity.ToString();
				return designScreenCapacityUiData;
			}
			set
			{
				
			}
		}
		public UIData datactrlblManagebiality
		{
			get
			{
				designScreenManagebialityUiData.format = EnumDataFormat.DF_STRING;
				designScreenManagebialityUiData.stringData = requirement.DesiredLevelManageability.ToString();
				return designScreenManagebialityUiData;
			}
			set
			{
				
			}
		}
		public UIData datactrlblReliability
		{
			get
			{
				designScreenReliabilityUiData.format = EnumDataFormat.DF_STRING;
				designScreenReliabilityUiData.stringData = requirement.DesiredLevelReliability.ToString();
				return designScreenReliabilityUiData;
			}
			set
			{
				
			}
		}
		public UIData datactrlblScalability
		{
			get
			{
				designScreenScalabilityUiData.format = EnumDataFormat.DF_STRING;
				designScreenScalabilityUiData.stringData = requirement.DesiredLevelScalability.ToString();
				return designScreenScalabilityUiData;
			}
			set
			{
				
			}
		}
		public UIData datactrlblAvailability
		{
			get
			{
				designScreenAvailabilityUiData.format = EnumDataFormat.DF_STRING;
				designScreenAvailabilityUiData.stringData = requirement.DesiredLevelAvailability.ToString();
				return designScreenAvailabilityUiData;
			}
			set
			{
				
			}
		}
		/// <summary>
		/// This returns the node ID UIData object with empty text, separate from the
		/// availability label.
		/// </summary>
		public UIData datactrhidNodeID
		{
			get
			{
				designScreenNodeIDUiData.format = EnumDataFormat.DF_STRING;
				designScreenNodeIDUiData.stringData = string.Empty;
				return designScreenNodeIDUiData;
			}
			set
			{
				
			}
		}
		public UIData datactrlblMediaRetention
		{
			get
			{
				designScreenMediaRetentionUiData.format = EnumDataFormat.DF_STRING;
				designScreenMediaRetentionUiData.stringData = requirement.DesiredLevelMediaRetention.ToString();
				return designScreenMediaRetentionUiData;
			}
			set
			{
				
			}
		}

		/// <summary>
		/// Rebuilds the list on every read from dsgn.Solutions, one row per solution, keyed by the
		/// solution's GUID.
		/// </summary>
		public UIData datactrListDesignInfo
		{
			get
			{
				designScreenUiData.format = EnumDataFormat.DF_DESIGNINFO;
				designScreenUiData.designInfoList.Clear();
				foreach (Solution item in dsgn.Solutions)
				{
					DesignInfo designInfo = new DesignInfo();
					designInfo.NodeId = item.GUID.ToString();
					designInfo.SolutionName = item.Name;
					// The "###.#" format gives at most one decimal and no leading zero: 12.34
					// becomes "12.3" and 0.5 becomes ".5".
					designInfo.Relevance = item.Summary.RelevancyPercentage.ToString("###.#");
					designInfo.Description = item.Description;
					designScreenUiData.designInfoList.Add(designInfo);
				}

				return designScreenUiData;
			}
			set
			{

			}
		}

		/// <summary>
		/// Shows the project name followed by the design name, for example "P: System: D".
		/// </summary>
		public UIData datactrtxtScreenTitle
		{
			get
			{
				ScreenTitle.format = EnumDataFormat.DF_STRING;
				ScreenTitle.stringData = Project.Name + ": System: " + dsgn.Name;
				return (ScreenTitle);
			}
		}
		#endregion
	}
}
