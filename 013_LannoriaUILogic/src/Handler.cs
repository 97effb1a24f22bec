/*
 * Routes a UI request to a screen and maps screen names back to EnumScreens values. A caller fills
 * a Parameters object and passes it to ProcessRequest. That method gets the ScreenFactory matching
 * those parameters, has it build a UIScreen, runs UpdateScreenInfo on it and returns it.
 * getInstance keeps one shared Handler in a static field, created on the first call.
 * GetEnumOFScreenName is static and needs no instance; it compares the name, exactly and
 * case-sensitively, with each member's ToString text.
 */
using System;
using Lannoria.UILogic.Screens;
using Lannoria.UILogic.StateMachine;
using Lannoria.UILogic.StateMachine.Factories;

namespace Lannoria.UILogic
{
	/// <summary>
	/// Summary description for Handler.
	/// </summary>
	[Serializable]
	public class Handler
	{
		

		/// <summary>
		/// Static, so it is shared across the process. Because it is a static field, it is not part
		/// of what [Serializable] writes out for a Handler.
		/// </summary>
		private static Handler handler = null; 

		/// <summary>
		/// The constructor is public, so instances can also be made directly; only the one handed
		/// out by getInstance is shared.
		/// </summary>
		public Handler()
		{
		}

		/// <summary>
		/// The first call creates the Handler, and every later call returns that same object, since
		/// this is the only place the field is assigned.
		/// </summary>
		public static Handler getInstance()
		{
			if(handler==null)
			{
				handler = new Handler();
			}
			return handler;
		}

        public UIScreen ProcessRequest(Parameters Params)
		{
			// Params decides which factory comes back; ProcessRequest itself does not inspect the
			// parameters.
			ScreenFactory factory = ScreenFactory.getInstance(Params);
			UIScreen screen = factory.CreateObject();
			// This runs before the screen is returned, so the caller receives a screen that
			// UpdateScreenInfo has already run on.
			screen.UpdateScreenInfo();
			return screen;
		}

		/// <summary>
		/// Example: "BomScreen" returns EnumScreens.BomScreen, while "bomscreen" or " BomScreen"
		/// match nothing and come back as SplashScreen. A null name throws NullReferenceException
		/// at the first Equals call.
		/// </summary>
		public static EnumScreens GetEnumOFScreenName(string StrscreenName)
		{
            // Each member must be listed here to be reachable by name; an unlisted name
            // comes back as SplashScreen.
            if (StrscreenName.Equals(EnumScreens.SplashScreen.ToString()))
            {
                return EnumScreens.SplashScreen;
            }
            if (StrscreenName.Equals(EnumScreens.ManageProjectScreen.ToString()))
            {
                return EnumScreens.ManageProjectScreen;
            }
            if (StrscreenName.Equals(EnumScreens.ProjectSummaryScreen.ToString()))
            {
                return EnumScreens.ProjectSummaryScreen;
            }
            if (StrscreenName.Equals(EnumScreens.ProjectScreen.ToString()))
            {
                return EnumScreens.ProjectScreen;
            }

            if (StrscreenName.Equals(EnumScreens.SystemScreen.ToString()))
            {
                return EnumScreens.SystemScreen;
            }
            if (StrscreenName.Equals(EnumScreens.ServerSummaryScreen.ToString()))
            {
                return EnumScreens.ServerSummaryScreen;
            }
            if (StrscreenName.Equals(EnumScreens.ServerScreen.ToString()))
            {
                return EnumScreens.ServerScreen;
            }

            if (StrscreenName.Equals(EnumScreens.InternalDiskDetailScreen.ToString()))
            {
                return EnumScreens.InternalDiskDetailScreen;
            }
            if (StrscreenName.Equals(EnumScreens.InternalDiskSummaryScreen.ToString()))
            {
                return EnumScreens.InternalDiskSummaryScreen;
            }
            if (StrscreenName.Equals(EnumScreens.HBAScreen.ToString()))
            {
                return EnumScreens.HBAScreen;
            }
            if (StrscreenName.Equals(EnumScreens.InternalTapeScreen.ToString()))
            {
                return EnumScreens.InternalTapeScreen;
            }

            if (StrscreenName.Equals(EnumScreens.ExternalArraySummaryScreen.ToString()))
            {
                return EnumScreens.ExternalArraySummaryScreen;
            }
            if (StrscreenName.Equals(EnumScreens.ExternalArrayScreen.ToString()))
            {
                return EnumScreens.ExternalArrayScreen;
            }

            if (StrscreenName.Equals(EnumScreens.ExternalTapeSummaryScreen.ToString()))
            {
                return EnumScreens.ExternalTapeSummaryScreen;
            }
            if (StrscreenName.Equals(EnumScreens.ExternalTapeScreen.ToString()))
            {
                return EnumScreens.ExternalTapeScreen;
            }

            if (StrscreenName.Equals(EnumScreens.NetworkScreen.ToString()))
            {
                return EnumScreens.NetworkScreen;
            }
            if (StrscreenName.Equals(EnumScreens.ConnectionScreen.ToString()))
            {
                return EnumScreens.ConnectionScreen;
            }

            if (StrscreenName.Equals(EnumScreens.ScheduleSummaryScreen.ToString()))
            {
                return EnumScreens.ScheduleSummaryScreen;
            }
            if (StrscreenName.Equals(EnumScreens.ScheduleScreen.ToString()))
            {
                return EnumScreens.ScheduleScreen;
            }
            if (StrscreenName.Equals(EnumScreens.AssignScheduleScreen.ToString()))
            {
                return EnumScreens.AssignScheduleScreen;
            }

            if (StrscreenName.Equals(EnumScreens.DesignScreen.ToString()))
            {
                return EnumScreens.DesignScreen;
            }
            if (StrscreenName.Equals(EnumScreens.ParameterScreen.ToString()))
            {
                return EnumScreens.ParameterScreen;
            }
            if (StrscreenName.Equals(EnumScreens.PreferenceScreen.ToString()))
            {
                return EnumScreens.PreferenceScreen;
            }

            if (StrscreenName.Equals(EnumScreens.SolutionSummaryScreen.ToString()))
            {
                return EnumScreens.SolutionSummaryScreen;
            }
            if (StrscreenName.Equals(EnumScreens.SolutionScreen.ToString()))
            {
                return EnumScreens.SolutionScreen;
            }

            if (StrscreenName.Equals(EnumScreens.SummaryScreen.ToString()))
            {
                return EnumScreens.SummaryScreen;
            }
            if (StrscreenName.Equals(EnumScreens.BomScreen.ToString()))
            {
                return EnumScreens.BomScreen;
            }
            if (StrscreenName.Equals(EnumScreens.VisioScreen.ToString()))
            {
                return EnumScreens.VisioScreen;
            }
            if (StrscreenName.Equals(EnumScreens.ExcelScreen.ToString()))
            {
                return EnumScreens.ExcelScreen;
            }

            if (StrscreenName.Equals(EnumScreens.ScheduleViewScreen.ToString()))
            {
                return EnumScreens.ScheduleViewScreen;
            }
            if (StrscreenName.Equals(EnumScreens.AuditScreen.ToString()))
            {
                return EnumScreens.AuditScreen;
            }
            if (StrscreenName.Equals(EnumScreens.BottleneckScreen.ToString()))
            {
                return EnumScreens.BottleneckScreen;
            }
            if (StrscreenName.Equals(EnumScreens.CustomizeScreen.ToString()))
            {
                return EnumScreens.CustomizeScreen;
            }
            if (StrscreenName.Equals(EnumScreens.ProposalScreen.ToString()))
            {
                return EnumScreens.ProposalScreen;
            }
            // ExternalScreen is the last member of EnumScreens, so with this check every member is
            // listed.
            if (StrscreenName.Equals(EnumScreens.ExternalScreen.ToString()))
            {
                return EnumScreens.ExternalScreen;
            }
            // Reached for any unmatched name, so SplashScreen is both a real match and the
            // fallback, and the result alone cannot tell the two apart.
            return EnumScreens.SplashScreen;
		}
	}
}
