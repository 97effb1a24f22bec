/*
 * Prints a table showing which screen ScreenFactory would create next for each pair of current
 * screen and operation. CreateObjectT walks the pairs in a fixed order and calls the helper
 * GetScreen for each pair. GetScreen builds fresh Parameters around a newly created project, gets
 * the factory through getInstance, and turns the outcome into a printable name. The only state
 * shared between rows is the caller's name string, which every call overwrites. SetUp replaces the
 * trace listeners with one built on Console.Out before the test, and TearDown writes a closing
 * rule after it. Nothing is asserted, so the table has to be read by eye.
 */
using System;
using NUnit.Framework;
using Lannoria.UILogic.Screens;
using Lannoria.UILogic.StateMachine.Factories;
using Lannoria.UILogic.StateMachine;
using Lannoria.Diagnostics;

namespace Lannoria.UILogic.StateMachine.Factories.UTest
{
	/// <summary>
	/// NUnit runs SetUp before each [Test] method and TearDown after it, so the heading and the
	/// closing rule frame every run of CreateObjectT.
	/// </summary>
	[TestFixture]
	public class ScreenFactoryTest
	{
		[SetUp]
		public void SetUp()
		{
			// Clearing first makes the Console.Out listener the only one in the collection, so
			// each traced line is written once even when SetUp runs again for another test.
			Trace.Listeners.Clear();
			Trace.Listeners.Add(new TextWriterTraceListener(Console.Out));

			// The heading is written after the listener is added so that the heading itself
			// reaches it.
			Trace.WriteLine("............... SCREEN FACTORY ........");
		}
		/// <summary>
		/// GetScreen has no NUnit attribute, so it never runs as a test of its own. Every path
		/// through it assigns screenname before leaving: the success path, the null path and the
		/// exception path. A caller therefore never prints a name left over from the previous row.
		/// </summary>
		public void GetScreen(EnumScreens currentScreen, EnumOperations currentOperation, ref string screenname)
		{
			// Fresh Parameters and a fresh project are built on every call, so the screen and
			// operation of one row never reach the next through these objects.
			Parameters param = new Parameters() ;
			// Every row gets a project created with the same fixed arguments, "TempPath" and
			// "Project1". An exception thrown here is outside the try below, so it fails the whole
			// test instead of becoming one row's text.
			param.currentProject = new Lannoria.Project.ManagerProject().Persistance.Create("TempPath", "Project1");
			param.CurrentScreen = currentScreen;
			param.Operation = currentOperation;
			// param is fully filled in before getInstance receives it. Like project creation, this
			// call sits outside the try, so a failure here also stops the test rather than being
			// reported as a row.
			ScreenFactory ScreenFactory = ScreenFactory.getInstance(param);
			// Rows that need a server, a node or a solution, which this bare project lacks, log
			// the exception in place of a screen name.
			UIScreen obj;
			try
			{
				// Only this call is guarded, so only failures inside CreateObject are turned into
				// table text.
				obj = ScreenFactory.CreateObject();
			}
			catch (Exception e)
			{
				// The parentheses set a failure apart from a real screen name; a thrown
				// ArgumentException, for example, prints as "(ArgumentException)". Only the type
				// name is kept, so the message and stack trace are dropped.
				screenname = "(" + e.GetType().Name + ")";
				// Returning here is required. Without it, obj would be read unassigned in the
				// assignment below, and the compiler rejects that.
				return;
			}
			// The result goes back through the ref argument. The caller reuses one string for
			// every row, so this assignment is what updates each printed name.
			// CreateObject returns null where the screen has no transition for the operation.
			screenname = obj == null ? "(no transition)" : obj.getName();
		}
		/// <summary>
		/// Each row pairs a current screen with an operation, calls GetScreen, and traces a
		/// tab-separated line of label, operation and result. The labels and operation names are
		/// typed by hand rather than taken from the enum values. Changing a screen or operation
		/// argument leaves its printed text unchanged, so the two must be edited together.
		/// </summary>
		[Test]
		public void CreateObjectT()
		{
			// Starting empty is enough, because GetScreen overwrites the string on every path
			// before any row prints it.
			string name = String.Empty;
			// Column header for the three fields that every following row prints, in the same
			// order.
			Trace.WriteLine("\tCurrent Screen \t\t Operation \t\t Screen Name");
			// A blank trace line is also written after each screen's group, so each group of rows
			// stands apart.
			Trace.WriteLine(" ");
			GetScreen(EnumScreens.SplashScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tSPLASH_SCREEN\t\t OPR_NEXT\t " + name);

			// The splash screen is probed with STARTSIZING as a second exit besides NEXT.
			GetScreen(EnumScreens.SplashScreen, EnumOperations.OPR_STARTSIZING, ref name);
			Trace.WriteLine( "\tSPLASH_SCREEN\t\t OPR_STARTSIZING\t " + name);
			Trace.WriteLine(" ");
// The manage-project screen is probed with its own MANAGEPROJECT operation as well as NEXT.
GetScreen(EnumScreens.ManageProjectScreen, EnumOperations.OPR_MANAGEPROJECT, ref name);
			Trace.WriteLine( "\tMANAGEPROJECT_SCREEN\t\t OPR_MANAGEPROJECT\t " + name);

			GetScreen(EnumScreens.ManageProjectScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tMANAGEPROJECT_SCREEN\t\t OPR_NEXT\t " + name);
			Trace.WriteLine(" ");
			// The note is only printed. No row below depends on a project count, and each row sees
			// the freshly created project from GetScreen.
			Trace.WriteLine( "\t************  if Project Count is > 0 display Project Summary else System ");

			// The project summary screen is probed with INTERVIEWER and ADVANCED, not with NEXT
			// and BACK.
			GetScreen(EnumScreens.ProjectSummaryScreen, EnumOperations.OPR_INTERVIEWER, ref name);
			Trace.WriteLine( "\tPROJECTSUMMARY_SCREEN\t OPR_INTERVIEWER\t " + name);

			GetScreen(EnumScreens.ProjectSummaryScreen, EnumOperations.OPR_ADVANCED, ref name);
			Trace.WriteLine( "\tPROJECTSUMMARY_SCREEN\t OPR_ADVANCED\t " + name);
			Trace.WriteLine(" ");

			// The project screen gets NEXT plus COPY, EDIT, DELETE and NEW, but no BACK row.
			GetScreen(EnumScreens.ProjectScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tPROJECT_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.ProjectScreen, EnumOperations.OPR_COPY, ref name);
			Trace.WriteLine( "\tPROJECT_SCREEN\t OPR_COPY\t " + name);	

			GetScreen(EnumScreens.ProjectScreen, EnumOperations.OPR_EDIT, ref name);
			Trace.WriteLine( "\tPROJECT_SCREEN\t OPR_EDIT\t " + name);	

			GetScreen(EnumScreens.ProjectScreen, EnumOperations.OPR_DELETE, ref name);
			Trace.WriteLine( "\tPROJECT_SCREEN\t OPR_DELETE\t " + name);	

			GetScreen(EnumScreens.ProjectScreen, EnumOperations.OPR_NEW, ref name);
			Trace.WriteLine( "\tPROJECT_SCREEN\t OPR_NEW\t " + name);	
			Trace.WriteLine(" ");

			// From here, screens that show single items are probed with NEXT and BACK only.
			GetScreen(EnumScreens.SystemScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tSYSTEM_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.SystemScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tSYSTEM_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			// This group and the later internal disk summary, external array summary, external
			// tape summary, network and schedule summary groups each get five rows: NEXT, BACK,
			// COPY, NEW and DELETE.
			GetScreen(EnumScreens.ServerSummaryScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tSERVERSUMMARY_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.ServerSummaryScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tSERVERSUMMARY_SCREEN\tOPR_BACK\t " + name);

			GetScreen(EnumScreens.ServerSummaryScreen, EnumOperations.OPR_COPY, ref name);
			Trace.WriteLine( "\tSERVERSUMMARY_SCREEN\t OPR_COPY\t " + name);	

			GetScreen(EnumScreens.ServerSummaryScreen, EnumOperations.OPR_NEW, ref name);
			Trace.WriteLine( "\tSERVERSUMMARY_SCREEN\t OPR_NEW\t " + name);	

			GetScreen(EnumScreens.ServerSummaryScreen, EnumOperations.OPR_DELETE, ref name);
			Trace.WriteLine( "\tSERVERSUMMARY_SCREEN\t OPR_DELETE\t " + name);	
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.InternalDiskSummaryScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tSERVER_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.ServerScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tSERVER_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.InternalDiskSummaryScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tINTERNALDISKSUMMARY_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.InternalDiskSummaryScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tINTERNALDISKSUMMARY_SCREEN\tOPR_BACK\t " + name);

			GetScreen(EnumScreens.InternalDiskSummaryScreen, EnumOperations.OPR_COPY, ref name);
			Trace.WriteLine( "\tINTERNALDISKSUMMARY_SCREEN\t OPR_COPY\t " + name);	

			GetScreen(EnumScreens.InternalDiskSummaryScreen, EnumOperations.OPR_NEW, ref name);
			Trace.WriteLine( "\tINTERNALDISKSUMMARY_SCREEN\t OPR_NEW\t " + name);	

			GetScreen(EnumScreens.InternalDiskSummaryScreen, EnumOperations.OPR_DELETE, ref name);
			Trace.WriteLine( "\tINTERNALDISKSUMMARY_SCREEN\t OPR_DELETE\t " + name);	
			Trace.WriteLine(" ");

			// Detail screens like this one get only the two navigation rows, unlike the summary
			// screen before them.
			GetScreen(EnumScreens.InternalDiskDetailScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tINTERNALDISKDETAILS_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.InternalDiskDetailScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tINTERNALDISKDETAILS_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.HBAScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tHBA_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.HBAScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tHBA_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.InternalTapeScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tINTERNALTAPE_SCREEN\tOPR_NEXT\t " + name);	

			GetScreen(EnumScreens.InternalTapeScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tINTERNALTAPE_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.ExternalArraySummaryScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tEXTERNALARRAYSUMMARY_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.ExternalArraySummaryScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tEXTERNALARRAYSUMMARY_SCREEN\tOPR_BACK\t " + name);

			GetScreen(EnumScreens.ExternalArraySummaryScreen, EnumOperations.OPR_COPY, ref name);
			Trace.WriteLine( "\tEXTERNALARRAYSUMMARY_SCREEN\t OPR_COPY\t " + name);	

			GetScreen(EnumScreens.ExternalArraySummaryScreen, EnumOperations.OPR_NEW, ref name);
			Trace.WriteLine( "\tEXTERNALARRAYSUMMARY_SCREEN\t OPR_NEW\t " + name);	

			GetScreen(EnumScreens.ExternalArraySummaryScreen, EnumOperations.OPR_DELETE, ref name);
			Trace.WriteLine( "\tEXTERNALARRAYSUMMARY_SCREEN\t OPR_DELETE\t " + name);	
			Trace.WriteLine(" ");

			// Each single-item screen follows its summary screen with the same two rows, NEXT and
			// BACK.
			GetScreen(EnumScreens.ExternalArrayScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tEXTERNALARRAY_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.ExternalArrayScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tEXTERNALARRAY_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.ExternalTapeSummaryScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tEXTERNALTAPESUMMARY_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.ExternalTapeSummaryScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tEXTERNALTAPESUMMARY_SCREEN\tOPR_BACK\t " + name);

			GetScreen(EnumScreens.ExternalTapeSummaryScreen, EnumOperations.OPR_COPY, ref name);
			Trace.WriteLine( "\tEXTERNALTAPESUMMARY_SCREEN\t OPR_COPY\t " + name);	

			GetScreen(EnumScreens.ExternalTapeSummaryScreen, EnumOperations.OPR_NEW, ref name);
			Trace.WriteLine( "\tEXTERNALTAPESUMMARY_SCREEN\t OPR_NEW\t " + name);	

			GetScreen(EnumScreens.ExternalTapeSummaryScreen, EnumOperations.OPR_DELETE, ref name);
			Trace.WriteLine( "\tEXTERNALTAPESUMMARY_SCREEN\t OPR_DELETE\t " + name);	
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.ExternalTapeScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tEXTERNALTAPE_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.ExternalTapeScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tEXTERNALTAPE_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.NetworkScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tNETWORK_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.NetworkScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tNETWORK_SCREEN\tOPR_BACK\t " + name);

			GetScreen(EnumScreens.NetworkScreen, EnumOperations.OPR_COPY, ref name);
			Trace.WriteLine( "\tNETWORK_SCREEN\t OPR_COPY\t " + name);	

			GetScreen(EnumScreens.NetworkScreen, EnumOperations.OPR_NEW, ref name);
			Trace.WriteLine( "\tNETWORK_SCREEN\t OPR_NEW\t " + name);	

			GetScreen(EnumScreens.NetworkScreen, EnumOperations.OPR_DELETE, ref name);
			Trace.WriteLine( "\tNETWORK_SCREEN\t OPR_DELETE\t " + name);	
			Trace.WriteLine(" ");

			// The connection screen adds SUBMIT to NEXT and BACK, as the assign-schedule screen
			// does further down.
			GetScreen(EnumScreens.ConnectionScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tCONNECTION_SCREEN\tOPR_NEXT\t " + name);	

			GetScreen(EnumScreens.ConnectionScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tCONNECTION_SCREEN\tOPR_BACK\t " + name);

			GetScreen(EnumScreens.ConnectionScreen, EnumOperations.OPR_SUBMIT, ref name);
			Trace.WriteLine( "\tCONNECTION_SCREEN\tOPR_SUBMIT\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.ScheduleSummaryScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tSCHEDULESUMMARY_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.ScheduleSummaryScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tSCHEDULESUMMARY_SCREEN\tOPR_BACK\t " + name);

			GetScreen(EnumScreens.ScheduleSummaryScreen, EnumOperations.OPR_COPY, ref name);
			Trace.WriteLine( "\tSCHEDULESUMMARY_SCREEN\t OPR_COPY\t " + name);	

			GetScreen(EnumScreens.ScheduleSummaryScreen, EnumOperations.OPR_NEW, ref name);
			Trace.WriteLine( "\tSCHEDULESUMMARY_SCREEN\t OPR_NEW\t " + name);	

			GetScreen(EnumScreens.ScheduleSummaryScreen, EnumOperations.OPR_DELETE, ref name);
			Trace.WriteLine( "\tSCHEDULESUMMARY_SCREEN\t OPR_DELETE\t " + name);	
			Trace.WriteLine(" ");

			// The schedule screen sits between its summary screen and the assign-schedule screen
			// and is probed with the two navigation rows.
			GetScreen(EnumScreens.ScheduleScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tSCHEDULE_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.ScheduleScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tSCHEDULE_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.AssignScheduleScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tASSIGNSCHEDULE_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.AssignScheduleScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tASSIGNSCHEDULE_SCREEN\tOPR_BACK\t " + name);

			// SUBMIT is the third row for this screen, matching the connection screen's group.
			GetScreen(EnumScreens.AssignScheduleScreen, EnumOperations.OPR_SUBMIT, ref name);
			Trace.WriteLine( "\tASSIGNSCHEDULE_SCREEN\tOPR_SUBMIT\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.DesignScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tDESIGN_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.DesignScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tDESIGN_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.ParameterScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tPARAMETER_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.ParameterScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tPARAMETER_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			// The preference screen is probed with CALCULATE where the other screens use NEXT.
			GetScreen(EnumScreens.PreferenceScreen, EnumOperations.OPR_CALCULATE, ref name);
			Trace.WriteLine( "\tPREFERENCE_SCREEN\tOPR_CALCULATE\t " + name);	

			GetScreen(EnumScreens.PreferenceScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tPREFERENCE_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			// The solution screens and all output screens after them, up to the proposal screen,
			// get only NEXT and BACK.
			GetScreen(EnumScreens.SolutionSummaryScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tSOLUTIONSUMMARY_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.SolutionSummaryScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tSOLUTIONSUMMARY_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.SolutionScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tSOLUTION_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.SolutionScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tSOLUTION_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.SummaryScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tSUMMARY_SCREEN\tOPR_NEXT\t " + name);	

			GetScreen(EnumScreens.SummaryScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tSUMMARY_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			// Each of these output screens is checked in both directions, so a missing transition
			// shows up as "(no transition)" in its row.
			GetScreen(EnumScreens.BomScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tBOM_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.BomScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tBOM_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.VisioScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tVISIO_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.VisioScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tVISIO_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.ExcelScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tEXCEL_SCREEN\tOPR_NEXT\t " + name);	

			GetScreen(EnumScreens.ExcelScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tEXCEL_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.ScheduleViewScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tSCHEDULEVIEW_SCREEN\tOPR_NEXT\t " + name);	

			GetScreen(EnumScreens.ScheduleViewScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tSCHEDULEVIEW_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.AuditScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tAUDIT_SCREEN\tOPR_NEXT\t " + name);	

			GetScreen(EnumScreens.AuditScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tAUDIT_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.BottleneckScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tBOTTLENECK_SCREEN\tOPR_NEXT\t " + name);	

			GetScreen(EnumScreens.BottleneckScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tBOTTLENECK_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			GetScreen(EnumScreens.CustomizeScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tCUSTOMIZE_SCREEN\tOPR_NEXT\t " + name);	

			GetScreen(EnumScreens.CustomizeScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tCUSTOMIZE_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");

			// The proposal rows close the table. The blank line after them separates the table
			// from the closing rule that TearDown prints.
			GetScreen(EnumScreens.ProposalScreen, EnumOperations.OPR_NEXT, ref name);
			Trace.WriteLine( "\tPROPOSAL_SCREEN\tOPR_NEXT\t " + name);

			GetScreen(EnumScreens.ProposalScreen, EnumOperations.OPR_BACK, ref name);
			Trace.WriteLine( "\tPROPOSAL_SCREEN\tOPR_BACK\t " + name);
			Trace.WriteLine(" ");
		}


		/// <summary>
		/// Runs after each test, including one that fails, and writes a closing rule that pairs
		/// with SetUp's heading, so consecutive runs stay visibly separated in the output.
		/// </summary>
		[TearDown]
		public void TearDown()
		{
			Trace.WriteLine("..............................................");
		}
	}
}
