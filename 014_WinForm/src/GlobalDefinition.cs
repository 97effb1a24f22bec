/*
 * Gathers the application's shared values as static readonly fields: integer indices for the tree
 * view, each node kind with an enabled value and most with a disabled one, plus message strings,
 * validation limits with their messages, sentinel values, relative file paths and a four-step
 * parameter scale. Nothing is computed except two aliases that copy earlier fields during static
 * initialization. Since the fields are static readonly and not const, other assemblies read the
 * current values at run time instead of compiling copies in.
 */
using System;
using System.Windows.Forms;
namespace  WinForm
{
	/// <summary>
	/// Global Definitions File
	/// </summary>
	public class GlobalDefinition
	{

		/* Tree View Index Start*/
		public static readonly int INTERNALTAPE_INDEX = 1;
		/// <summary>
		/// The enabled indices run from 1 to 29 with gaps (4, 8, 13, 14, 17 and 24 are not assigned
		/// here), so a new value must be checked against every existing one by hand.
		/// </summary>
		public static readonly int SYSTEM_INDEX  = 2;
		public static readonly int INTERNALDISK_INDEX = 3;
        /// <summary>
        /// The disabled value for internal disk is 30, which sits directly below the 31 to 40 block
        /// further down, so all eleven disabled values form one unbroken run from 30 to 40.
        /// </summary>
        public static readonly int INTERNALDISK_INDEX_DISABLED = 30;        
		public static readonly int CONNECTIONS_INDEX = 5;
		public static readonly int PARAMETERS_INDEX = 6;
		public static readonly int SOLUTION_INDEX = 7;
		public static readonly int HBA_INDEX = 9;
		public static readonly int BOM_INDEX  = 10;
		public static readonly int PROJECT_INDEX = 11;
		public static readonly int BACKUP_SCHEDULE_INDEX =12;
		public static readonly int NETWORK_INDEX = 15;
		public static readonly int SERVER_INDEX = 16;
		public static readonly int MS_EXCEL_INDEX = 18;
		public static readonly int EXTERNAL_TAPE_INDEX = 19;
		public static readonly int MS_VISIO_INDEX = 20;
		public static readonly int EXTERNAL_ARRAYS_INDEX = 21;
		public static readonly int PROPOSAL_INDEX = 22;
		public static readonly int CUSTOMIZE_INDEX = 23;
		public static readonly int SUMMARY_INDEX = 25;
		public static readonly int AUDIT_INDEX = 26;
		public static readonly int BOTTLENECK_INDEX = 27;
		public static readonly int SCHEDULE_INDEX = 28;
		public static readonly int DESIGN_INDEX = 29;
		/// <summary>
		/// Alias with the value 1, not the same field as EXTERNAL_TAPE_INDEX (19), whose name
		/// differs by one letter. Static initializers run in textual order, so this line must stay
		/// below INTERNALTAPE_INDEX or it would read 0.
		/// </summary>
		public static readonly int EXTERNAL_TAPES_INDEX = INTERNALTAPE_INDEX;

        /// <summary>
        /// No disabled value here equals an enabled one, since enabled values stop at 29 and
        /// disabled ones start at 30.
        /// </summary>
        public static readonly int DESIGN_INDEX_DISABLED = 31;
        public static readonly int CONNECTIONS_INDEX_DISABLED = 32;
        public static readonly int EXTERNAL_ARRAYS_INDEX_DISABLED = 33;
        public static readonly int NETWORK_INDEX_DISABLED = 34;
        public static readonly int HBA_INDEX_DISABLED = 35;
        public static readonly int SERVER_INDEX_DISABLED = 36;
        public static readonly int SOLUTION_INDEX_DISABLED = 37;
        public static readonly int SYSTEM_INDEX_DISABLED = 38;
        public static readonly int INTERNALTAPE_INDEX_DISABLED = 39;
        public static readonly int PARAMETERS_INDEX_DISABLED = 40;
        /// <summary>
        /// Alias with the value 39. Like the enabled alias, it depends on
        /// INTERNALTAPE_INDEX_DISABLED being declared above it.
        /// </summary>
        public static readonly int EXTERNAL_TAPES_INDEX_DISABLED = INTERNALTAPE_INDEX_DISABLED;

		/* Tree View Index End*/

		/* Error Messages */
		public static readonly string ERR_MESSAGE1 = "Select one checkbox";
		public static readonly string EDIT_ERR_MESSAGE = "Select one checkbox to Edit";
		/// <summary>
		/// The numbered messages can only be told apart by their text, so a caller choosing one by
		/// number must check that the text names the screen it means.
		/// </summary>
		public static readonly string ERR_MESSAGE2 = "Project Screen not available";
		public static readonly string ERR_MESSAGE3 = "System Screen not available";
		public static readonly string ERR_MESSAGE4 = "Server Summary Screen not available";
		public static readonly string ERR_MESSAGE5 = "Server Screen not available";
		public static readonly string ERR_MESSAGE6 = "Internal Disk Summary Screen not available";
		public static readonly string ERR_MESSAGE7 = "Internal Disk Details Screen not available";
		public static readonly string ERR_MESSAGE8 = "HBA Screen not available";
		public static readonly string ERR_MESSAGE9 = "Internal Tape Screen not available";
        public static readonly string ERR_MESSAGE10 = "External Arrays Summary not available";
        public static readonly string ERR_MESSAGE11 = "External Arrays Screen not available";
        public static readonly string ERR_MESSAGE12 = "External Tape Summary not available";
        public static readonly string ERR_MESSAGE13 = "External Tape Screen not available";
        public static readonly string ERR_MESSAGE14 = "Network Screen not available";
        public static readonly string ERR_MESSAGE15 = "Schedule Summary Screen not available";
        public static readonly string ERR_MESSAGE16= "BackupScheduleAssignment screen not available";
		public static readonly string ERR_MESSAGE17 = "Connections screen not available";
		public static readonly string ERR_MESSAGE18 = "BackupSchedule screen not available";
		public static readonly string ERR_MESSAGE19 = "Project Summary Screen not available";
		public static readonly string ERR_MESSAGE20 = "Design screen not available";
		public static readonly string ERR_MESSAGE21 = "Parameter Screen not available";
		public static readonly string ERR_MESSAGE22 = "Preference Screen not available";
		public static readonly string ERR_MESSAGE23 = "Solution Summary Screen not available";
		public static readonly string ERR_MESSAGE24 = "Solution Screen not available";
		public static readonly string ERR_MESSAGE25 = "Summary Screen not available";
		public static readonly string ERR_MESSAGE26 = "Schedule view Screen not available";
		public static readonly string ERR_MESSAGE27 = "Audit screen not available";
		public static readonly string ERR_MESSAGE28 = "Bottleneck screen not available";
		public static readonly string ERR_MESSAGE29 = "Proposal screen not available";
		public static readonly string ERR_MESSAGE30 =  "BOM screen not available";
		public static readonly string ERR_MESSAGE31 =  "Customize screen not available";
		public static readonly string ERR_MESSAGE32 =  "Excell screen not available";
		public static readonly string ERR_MESSAGE33 =  "Visio screen not available";
		public static readonly string ERR_MESSAGE34 =  "Manage Projects screen not available";
        /// <summary>
        /// These strings only state rules, such as occupied slots not exceeding the maximum. This
        /// class performs no checks.
        /// </summary>
        public static readonly string ERR_OCC_PCI_SLOTS_COUNT = "Occupied PCI slots value cannot be more than Maximum PCI slots value";
        public static readonly string ERR_PROJ_MNG_SCREEN_COPY = "Only one project at a time can be copied";
        public static readonly string ERR_PROJ_MNG_SCREEN_EDIT = "Only one project at a time can be edited";
        public static readonly string ERR_SERVER_SCREEN_COPY = "Only one server at a time can be copied";
        public static readonly string ERR_INT_DSK_SCREEN_COPY = "Only one Internal Disk at a time can be copied";
        public static readonly string ERR_HBA_SCREEN_COPY = "Only one HBA at a time can be copied";
        public static readonly string ERR_EXT_ARRAY_SCREEN_COPY = "Only one External array at a time can be copied";
        public static readonly string ERR_EXT_TAPE_SCREEN_COPY = "Only one External Tape at a time can be copied";
        public static readonly string ERR_NETWORK_SCREEN_COPY = "Only one Network component at a time can be copied";
        public static readonly string ERR_SCHEDULE_SCREEN_COPY = "Only one schedule at a time can be copied";
        public static readonly string ERR_PROJECT_SCREEN_DELETE = "Project should have at least one Design";


		/* Error Messages End*/


        public static readonly string DATA_AUTOMATIC="Automatic";
        public static readonly string DATA_AUTO="Auto";
		/// <summary>
		/// -1 is never a valid zero-based position and matches the value WinForms list controls
		/// report when nothing is selected.
		/// </summary>
		public static readonly int DEFAULT_INDEX = -1;
		/// <summary>
		/// A negative value, which no real port number takes, so it cannot be confused with a
		/// configured port.
		/// </summary>
		public static readonly int AUTOMATIC_PORT = -1;
        public static readonly string ERR_NOT_INTEGER = "Enter Valid Integer Value";
        public static readonly string ERR_NOT_DOUBLE = "Enter float/double Value";
        public static readonly string ERR_NOT_STRING = "Enter String Value"; 

        /// <summary>
        /// The limits are inclusive, 1 to 99000, and the message below writes these numbers out as
        /// text, so changing a limit means editing the message as well.
        /// </summary>
        public static readonly int MAX_VOL_DATA_SIZE = 99000;
        public static readonly string ERR_CAPACITY_EXCEEDED = "Enter backup data size between 1 to 99000 GB.";
        public static readonly int MIN_VOL_DATA_SIZE = 1;

        /// <summary>
        /// The percentage range is 0 to 100 inclusive. The message repeats these numbers as text,
        /// so the two must be kept in step.
        /// </summary>
        public static readonly int MAX_ANNUAL_GROWTH = 100;
        public static readonly int MIN_ANNUAL_GROWTH = 0;
        public static readonly string ERR_ANN_GROWTH = "Enter the percentage of Global Annual Growth between 0 to 100.";

        /// <summary>
        /// No numeric limits exist for this bandwidth value. Its range of 0 to 100 is only written
        /// in the text, the same as the annual growth range.
        /// </summary>
        public static readonly string ERR_AVG_BANDWIDTH = "Enter the Average percentage of disk bandwidth by remote users between 0 to 100.";

        public static readonly string ERR_VALID_NAME = "Enter valid Name.";
        public static readonly string ERR_MESSAGE_HEADING = "SWBST 5.0";
        public static readonly string ERR_VALID_MAX_PCI = "Enter valid PCI slots.";
        public static readonly string ERR_VALID_AVAIL_PCI = "Enter valid available PCI slots.";
        public static readonly string ERR_VALID_OCCUPIED_PCI = "Enter valid Occupied PCI slots.";
        public static readonly string APP_QUITTING = "Application is quitting";
        /// <summary>
        /// A relative name, so .NET resolves it against the process's current directory, not
        /// against the executable's folder.
        /// </summary>
        public static readonly string FILE_NAME="Status.xml";
        public static readonly string ENGINE_NOT_AVAILABLE = "The Lannoria Engine is not yet available. However, for now, the user can continue to Navigate.";
        public static readonly string PROJECT_NOT_AVAILABLE_INVOKE="Unable to invoke ProjectForm !!";
        
        public static readonly string VIEW = "View";
        public static readonly string ERR_MESSAGE_EXCELL = "Unable to export BOM MS Excell";
        public static readonly string ERR_MESSAGE_WORD = "Unable to export BOM MS Word";
        public static readonly string ERR_MESSAGE_VISIO = "Unable to export BOM Visio";
        /// <summary>
        /// AUDIT_MSG1 ends with a space and AUDIT_MSG2 starts with one, so a number can go between
        /// them. For example, AUDIT_MSG1 + 3 + AUDIT_MSG2 gives "User defined drives will be
        /// exhausted in 3 Year(s)".
        /// </summary>
        public static readonly string AUDIT_MSG1 = "User defined drives will be exhausted in ";
        public static readonly string AUDIT_MSG2 = " Year(s)";
        /// <summary>
        /// This text has no leading space, so a count placed in front of it must add its own
        /// separator. For example, "5 " + SUMMARY_SERVER_MSG gives "5 Server(s) were identified.".
        /// </summary>
        public static readonly string SUMMARY_SERVER_MSG = "Server(s) were identified.";

        /// <summary>
        /// The doubled backslash is a C# escape, so the value holds one backslash. As a relative
        /// path it resolves against the current directory.
        /// </summary>
        public static readonly string HELP_FILE = "Help\\SWBST_Help.chm";
        public static readonly string HELP_NOT_FOUND_MSG = "No HELP File available";
        public static readonly string TUTORIAL_NOT_FOUND_MSG = "No Tutorial available";

        /// <summary>
        /// The trailing space lets a capacity figure be appended directly.
        /// </summary>
        public static readonly string RAID_ERR_CAP_MSG = "Enter value less than or equal to maximum capacity ";
        /// <summary>
        /// Both labels end with a colon, so a date string can follow after a separator.
        /// </summary>
        public static readonly string CREATION_DATE = "Creation Date :";
        public static readonly string LAST_MODIFIED_DATE = "Last Modified :";

        /// <summary>
        /// Two of these labels contain a comma inside the value, so splitting joined labels on
        /// commas would break them apart.
        /// </summary>
        public static readonly string COMPUTER = "Computer";
        public static readonly string EXTERNAL_DISK = "External Disk";
        public static readonly string EXTERNAL_AUTOMATION = "External Automation";
        public static readonly string INFRASTRUCTURE_SAN = "Infrastructure, SAN";
        public static readonly string HBA_SAN = "HBA, SAN";
        public static readonly string EXTERNAL_TAPE = "External Tape";
        public static readonly string INFRASTRUCTURE_LAN = "Infrastructure, LAN";

        /// <summary>
        /// The four levels are the contiguous values 0 to 3, so they can serve as zero-based
        /// positions. For example, PARAM_LOW (2) is the third entry in a list ordered High, Medium,
        /// Low, NA.
        /// </summary>
        public static readonly int PARAM_HIGH=0;
        public static readonly int PARAM_MEDIUM=1;
        public static readonly int PARAM_LOW=2;
        public static readonly int PARAM_NA=3;

    }
}
