/*
 * Presents one solution's figures on the solution detail page. Each datactr property writes the
 * current value from the solution field, or from its Summary, into its own cached UIData with a
 * format tag, and returns that same object. The caller must set solution, and strDesignDescription
 * for the title, before reading any property; with solution null every getter throws
 * NullReferenceException. Each getter refreshes and returns one shared instance, so a reference
 * kept from an earlier read shows the values of the latest read.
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
	public class SolutionScreenData : Transporter_
	{
		#region member data
		/// <summary>
		/// Source of every value below. It is read live on each get, so changes to the solution
		/// show on the next read.
		/// </summary>
		public Solution solution = null;
		/// <summary>
		/// Used only in the screen title; a null value adds nothing to the string.
		/// </summary>
		public string strDesignDescription;

		private UIData solutionNameUiData = new UIData();
		private UIData solutionDescriptionUiData = new UIData();
		private UIData solutionRelevanceUiData = new UIData();
		private UIData solutionReferenceUiData = new UIData();
		private UIData solutionNumTapesUiData = new UIData();
		private UIData solutionNumDrivesUiData = new UIData();
		private UIData solutionOBDRSupportUiData = new UIData();
		private UIData solutionISVSupportUiData = new UIData();
		private UIData solutionMinBkupTime = new UIData();
		private UIData solutionMaxBkupTime = new UIData();
		#endregion member data

		#region Public member methods

		#region Control data setters and getters
		public UIData datactrSolutionName
		{
			get { 
				solutionNameUiData.format = EnumDataFormat.DF_STRING;
				solutionNameUiData.stringData = solution.Name; 
				return solutionNameUiData; 
			}
			set
			{
			}
		}

		public UIData datactrSolutionDescription
		{
			get { 
				solutionDescriptionUiData.format = EnumDataFormat.DF_STRING;
				solutionDescriptionUiData.stringData = solution.Description; 
				return solutionDescriptionUiData; 
			}
			set
			{
			}
		}

		public UIData datactrSolutionRelevance
		{
			get { 
				solutionRelevanceUiData.format = EnumDataFormat.DF_STRING;
				// The '###.#' pattern keeps at most one decimal and no leading zeros, so 87.46
				// gives "87.5" and 0 gives an empty string.
				solutionRelevanceUiData.stringData = ( solution.Summary.RelevancyPercentage.ToString("###.#") ); 
				return solutionRelevanceUiData; 
			}
			set
			{
			}
		}

		public UIData datactrSolutionReference
		{
			get { 
				solutionReferenceUiData.format = EnumDataFormat.DF_STRING;
				solutionReferenceUiData.stringData = ( solution.TopologyEnvironment.ToString() ); 
				return solutionReferenceUiData; 
			}
			set
			{
			}
		}

		public UIData datactrSolutionNumTapes
		{
			get { 
				solutionNumTapesUiData.format = EnumDataFormat.DF_INT;
				solutionNumTapesUiData.intData = (int)solution.Summary.TapeMediaCount;
				return solutionNumTapesUiData; 
			}
			set
			{
			}
		}

		public UIData datactrSolutionNumDrives
		{
			get { 
				solutionNumDrivesUiData.format = EnumDataFormat.DF_INT;
				solutionNumDrivesUiData.intData = (int)solution.Summary.TapeDriveCount;
				return solutionNumDrivesUiData; 
			}
			set
			{
			}
		}
		
		public UIData datactrSolutionOBDRSupport
		{
			get { 
				solutionOBDRSupportUiData.format = EnumDataFormat.DF_BOOL;
				solutionOBDRSupportUiData.boolData = solution.Summary.OBDRSupport;
				return solutionOBDRSupportUiData; 
			}
			set
			{
			}
		}
		
		public UIData datactrSolutionISVSupport
		{
			get { 
				solutionISVSupportUiData.format = EnumDataFormat.DF_BOOL;
				solutionISVSupportUiData.boolData = solution.Summary.IsQualifiedByISV;
				return solutionISVSupportUiData; 
			}
			set
			{
			}
		}

		public UIData datactrSolutionMinBkupTime
		{
			get 	
			{ 
				solutionMinBkupTime.format = EnumDataFormat.DF_STRING;
				// Backup window values are treated as seconds and turned into text by
				// ConvertSecondsToTimeString.
				solutionMinBkupTime.stringData = ConvertSecondsToTimeString(solution.Summary.BackupWindowMin);
			
				return solutionMinBkupTime; 
			}
		}
		public UIData datactrSolutionMaxBkupTime
		{
			get 
			{ 
				solutionMaxBkupTime.format = EnumDataFormat.DF_STRING;
				solutionMaxBkupTime.stringData = ConvertSecondsToTimeString(solution.Summary.BackupWindowMax);
				
				return solutionMaxBkupTime; 
			}
		}

		#region Custom data setters and getters
		public UIData datactrtxtScreenTitle
		{
			get{ 
				ScreenTitle.format = EnumDataFormat.DF_STRING;
				// For project P1, description Main and solution S2 this gives "P1: System: Main:
				// Solution Sets: S2".
				ScreenTitle.stringData = this.Project.Name + ": System: " 
					+ strDesignDescription + ": Solution Sets: " + solution.Name;  
				return ScreenTitle; 
			}
		}

		#endregion Custom data setters and getters

		/// <summary>
		/// Splits seconds into hours, minutes and seconds. For 3725: sec is 5, min is floor(62.08)
		/// = 62 mod 60 = 2, and hr is 1, giving "1hr: 2min: 5sec". Hours are not wrapped, so 90000
		/// gives 25 hours. The '##' pattern prints no digit for zero, so 45 seconds reads "hr: min:
		/// 45sec".
		/// </summary>
		private string ConvertSecondsToTimeString(double timeinsec)
		{		
			double sec = timeinsec % 60;
			double min = Math.Floor(timeinsec / 60) % 60;
			double hr = Math.Floor(timeinsec / (60 * 60));
			string timestr = hr.ToString("##") + "hr: "
				+ min.ToString("##") + "min: "
				+ sec.ToString("##") + "sec";

			return timestr;
		}
		#endregion Control data setters and getters
		
		#endregion Public member methods
	}
}
