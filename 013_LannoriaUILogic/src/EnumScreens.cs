/*
 * Names every screen the UI logic can reach. SplashScreen is fixed at 0, so it is the default of
 * an unset EnumScreens field. Handler.GetEnumOFScreenName also returns it for any name it does not
 * recognise.
 */
namespace Lannoria.UILogic
{
	/// <summary>
	/// Summary description for EnumScreens.
	/// </summary>
	
	public enum EnumScreens
	{
		SplashScreen=0,
		ManageProjectScreen,
		ProjectSummaryScreen,
		ProjectScreen,
		SystemScreen,
		ServerSummaryScreen,
		ServerScreen,
		InternalDiskDetailScreen,
		InternalDiskSummaryScreen,
		HBAScreen,
		InternalTapeScreen,
		ExternalArraySummaryScreen,
		ExternalArrayScreen,
		ExternalTapeSummaryScreen,
		ExternalTapeScreen,
		NetworkScreen,
		ConnectionScreen,
		ScheduleSummaryScreen,
		ScheduleScreen,
		AssignScheduleScreen,
		DesignScreen,
		ParameterScreen,
		PreferenceScreen,
		SolutionSummaryScreen,
		SolutionScreen,
		SummaryScreen,
		BomScreen,
		VisioScreen,
		ExcelScreen,
		ScheduleViewScreen,
		AuditScreen,
		BottleneckScreen,
		CustomizeScreen,
		ProposalScreen,
        ExternalScreen
	}
}
