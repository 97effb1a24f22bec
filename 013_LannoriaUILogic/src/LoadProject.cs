/*
 * Finds, loads, deletes and saves projects kept as .xml files in a folder under the user's
 * Personal folder. getProjectData makes sure that folder exists and lists its .xml files. The
 * listing and lookup methods load each file through ManagerProject's persistence, using the
 * directory and the file name without its extension. A file that fails to load is skipped, so one
 * unreadable file does not stop the rest. Saving goes through a separate SOAPPersistence object.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Principal;
using Lannoria.Project;
using Lannoria.Network;
using Lannoria.Project.Persistence;

namespace Lannoria.UILogic
{
	/// <summary>
	/// Summary description for LoadProject.
	/// </summary>
	public class LoadProject
	{
		public LoadProject()
		{
		}

		private FileInfo[] getProjectData()
		{
			string usesrname=WindowsIdentity.GetCurrent().Name;
			usesrname=usesrname.Substring(usesrname.LastIndexOf('\\')+1);
			// The folder is "SWBST Project Files" inside the Personal folder, with a trailing
			// directory separator added.
			string url = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "SWBST Project Files") + Path.DirectorySeparatorChar;
			DirectoryInfo dirInfo=new DirectoryInfo(url);
			if(!dirInfo.Exists)
			{
				// Creating the folder here keeps GetFiles below from failing on a missing folder;
				// a new, empty folder simply yields no files.
				dirInfo.Create();
			}
			FileInfo[] files=dirInfo.GetFiles("*.xml");
			return files;
		}

		public ArrayList GetAllProjectInfo()
		{
			ArrayList allproject=new ArrayList();
			FileInfo[] files=getProjectData();
			string filename=string.Empty;
			ManagerProject manager=new ManagerProject();
			
			for(int i=0;i<files.Length;i++)
			{
				Project.Project _Project =null;
 
				filename=files[i].Name;
				// Replace removes every ".xml" in the name, so "Plan.xml" becomes "Plan", the bare
				// name Load is given.
				string name=filename.Replace(".xml","");
				try
				{
					_Project =manager.Persistance.Load(files[i].DirectoryName,name);
				}
				catch(Exception)
				{
					// A file that fails to load is left out, so the list can hold fewer entries
					// than there are files.
					continue;
				}
				MetaData metaData		= new MetaData();
				metaData.Name			= _Project.Name;
				metaData.Description	= _Project.Description;
				// Dates are turned into text with ToString, so their format follows the current
				// culture.
				metaData.Modified		=_Project.DateModified.ToString();
				metaData.Creation		= _Project.DateCreate.ToString();
				metaData.Designs		= _Project.Designs.Count;
				// Each pass adds the design's solution count, so Solutions holds the project total,
				// or zero when there are no designs.
				metaData.Solutions = 0;
				foreach(Design design in _Project.Designs)
				{
					metaData.Solutions += design.Solutions.Count;
				}
				// NodeID carries the project Guid as text, the same string GetProject later
				// matches against.
				metaData.NodeID= _Project.Guid.ToString();
				allproject.Add(metaData);
			}
			return allproject;
		}

		public Project.Project GetProject(string nodeID)
		{
			string url = string.Empty; 
			// The directory found is written into this local variable and then discarded.
			return GetProject(nodeID,ref url);
		}

		public Project.Project GetProject(string nodeID,ref string url)
		{
			// An empty nodeID returns null at once without reading the folder. A null nodeID
			// matches no project and also ends with null, but only after every file has been
			// loaded.
			if(string.Empty == nodeID){return null;}
			FileInfo[] files=getProjectData();
			Project.Project _Project =null;
			string filename=string.Empty;
			ManagerProject manager=new ManagerProject();
			
			for(int i=0;i<files.Length;i++)
			{
				Project.Project temProject=null;
				filename=files[i].Name;
				string name = filename.Replace(".xml","");
				try
				{
					temProject=manager.Persistance.Load(files[i].DirectoryName,name);
				}
				catch(Exception)
				{
					continue;
				}
				// Guid.ToString gives the lowercase hyphenated form and Equals is case-sensitive,
				// so nodeID must be in exactly the form GetAllProjectInfo produces.
				if(temProject.Guid.ToString().Equals(nodeID))
				{
					_Project=temProject;
					// A null url is left alone; otherwise it receives the matching file's
					// directory. If no file matches, url keeps whatever the caller passed in.
					if(url == null)
						break;
					url = files[i].DirectoryName.ToString ();
					break;
				}
			}
			return _Project;
		}

		/// <summary>
		/// Deletes the project file saved under this name (the persistence writes a project to
		/// its name with ".xml"). Returns false when the folder holds no such file.
		/// </summary>
		public bool DeleteProject(string name)
		{
			FileInfo[] files=getProjectData();
			for(int i=0;i<files.Length;i++)
			{
				// The match is case-sensitive, so "plan" does not select "Plan.xml". Delete is not
				// wrapped in a try, so a failure there propagates to the caller.
				if(files[i].Name.Equals(name+".xml"))
				{
					files[i].Delete();
					return true;
				}
			}
			return false;
		}
		
		public bool SaveProject(string url,Project.Project project)
		{
			try
			{
				SOAPPersistence persistance = new SOAPPersistence();
				persistance.Save(url,project);
				return true;
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in saving the project"+ex.Message); 
			}
			return false;
		}
		
	}
}
