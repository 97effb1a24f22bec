using System;

using System.IO;
using System.Security.Principal;

namespace WinForm.Support
{
	/// <summary>
	/// Summary description for Utilities.
	/// </summary>
	public class Utilities
	{
		private Utilities()
		{

		}

		/// <summary>
		///  Gets the path for My Documents for Current User
		/// </summary>
		public static string getCurrentMyDocumentsPath()
		{
			// The user's My Documents folder as the system names it (the home folder under Mono).
			string userPath = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Personal ), "SWBST Project Files" ) + Path.DirectorySeparatorChar;

			return userPath;
		}

		public static bool searchFile(string path,string fileName,string extension)
		{
			//Dir & File...
			DirectoryInfo dir = new DirectoryInfo(path);

			//Searching...
			foreach( FileInfo fileNode in dir.GetFiles("*."+extension ) )
			{
				// The match is exact and case-sensitive, so a file differing only in letter case
				// is reported as not found.
				if( fileNode.Name.ToString().Equals( fileName + "."+extension ) )
				{
					//Found...
					return true;
				}
				
			}

			//Not Found...
			return false;
		}

	}
}
