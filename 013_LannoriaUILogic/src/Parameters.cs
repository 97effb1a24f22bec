/*
 * Carries one UI request: the current screen, the operation, the node and its parent, the
 * application mode, user details and the loaded project. Handler.ProcessRequest hands it to the
 * screen factory. Enum properties left unset hold member 0, which is SplashScreen, OPR_NONE and
 * Project; NodeID starts empty.
 */
using System;
using Lannoria.Project;

namespace Lannoria.UILogic
{
	/// <summary>
	/// Summary description for Parameters.
	/// </summary>
	[Serializable]
	public class Parameters
	{
		public EnumEvents _event ;
		private EnumScreens		currentscreen;
		private EnumOperations	operation;
		private string nodeid = string.Empty;
		private EnumAppMode aplicationmode;
		public string ParentNodeid = string.Empty;
		public string UserID = "DefaultUser";
		public string UserName = "DefaultUser";
		public Project.Project currentProject = null;

		public Parameters()
		{
		}



		public EnumScreens CurrentScreen
		{
			get
			{
				return currentscreen;
			}
			set
			{
				currentscreen = value;
			}
		}

		public EnumOperations Operation
		{
			get
			{
				return operation;
			}
			set
			{
				operation = value;
			}
		}

		public string NodeID
		{
			get
			{
				return nodeid;
			}
			set
			{
				nodeid = value;
			}
		}

		public EnumAppMode Mode
		{
			get
			{
				return aplicationmode;
			}
			set
			{
				aplicationmode = value;
			}
		}
	}
}
