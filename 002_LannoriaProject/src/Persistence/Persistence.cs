/*
 * Stores and retrieves Project objects through interchangeable back ends that share the abstract
 * Persistence contract of Create, Load and Save. BinaryPersistence and SOAPPersistence write the
 * serialized project straight to a file. XmlPersistence wraps a base64 binary payload and version
 * attributes in an XML file. ETFDatabasePersistence exchanges the serialized bytes with an
 * external solutions manager through ADODB recordsets copied into ADO.NET DataSets. In the three
 * file classes Create builds a new Project and saves it at once, and the path is url, a backslash,
 * the name and the xml extension; their Load methods attach a ProjectBinder to the formatter
 * before deserializing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;

using Lannoria.Common.Configuration;

using Lannoria.Project.Collection;

namespace Lannoria.Project.Persistence
{
	# region PersistenceABC

	/// <summary>
	/// Summary description for ProjectPersistanceABC.
	/// </summary>
	public abstract class Persistence
	{
		/// <summary>
		/// Base location handed in by each subclass constructor; subclasses and the rest of the
		/// assembly reach it through RepositoryURL.
		/// </summary>
		private string repositoryUrl = string.Empty;

		public Persistence(string repositoryUrl)
		{
			this.repositoryUrl = repositoryUrl;
		}
        internal string RepositoryURL
        {
            get
            {
                return repositoryUrl;
            }
            set
            {
                repositoryUrl = value;
            }
        }

        #region PersistenceABC Interface

        /// <summary>
        /// Contract for making a new project called name under url; the three file classes also
        /// write it out before returning it.
        /// </summary>
        public abstract Project Create(string url, string name);

        /// <summary>
        /// Reads back the project stored under url and name; each subclass decides how the two
        /// strings locate it.
        /// </summary>
        public abstract Project Load(string url, string name);

        /// <summary>
        /// Writes project under url, with the project's Name forming the rest of the location.
        /// </summary>
        public abstract void Save(string url, Project project);

		// temporary: until the find methods are implemented for all of the persistence utility classes.
		public virtual Project[] FindAll()
		{
			throw new ExceptionProject("Not implemented yet");
		}

		public virtual Project[] FindAll(string url)
		{
			throw new ExceptionProject("Not implemented yet");
		}

		public virtual Project[] FindByName(string url, string name)
		{
			throw new ExceptionProject("Not implemented yet");
		}
		#endregion PersistenceABC Interface
	}

	#endregion PersistenceABC


	#region BinaryPersistence [class]

	/// <summary>
	/// Summary description for ProjectPersistanceAbstractBinarySerialization.
	/// </summary>
	public class BinaryPersistence : Persistence
	{
		/// <summary>
		/// Shared by all instances; every file this class writes ends in .xml even though the
		/// content is binary formatter output.
		/// </summary>
		static private string extension = "xml";

		/// <summary>
		/// The repository location comes from the configured project XML directory, but
		/// DetermineFileName builds paths from the url argument alone.
		/// </summary>
		public BinaryPersistence() : base(ConfigManager.Instance().ProjectXML.DirectoryName)
		{

		}

        #region Implementation Methods 

        public override Project Create(string url, string name)
        {
            Project project = new Project(name);

            // Saving here means the file exists as soon as Create returns, so an immediate Load
            // with the same url and name finds it.
            Save(url, project);

            return project;
        }

        public override Project Load(string url, string name)
        {
            string filename = DetermineFileName(url, name);

            // OpenRead throws FileNotFoundException or DirectoryNotFoundException when nothing was
            // saved at this path.
            Stream stream = File.OpenRead(filename);

            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // The binder is set before Deserialize so that type resolution during the read goes
            // through ProjectBinder.
            formatter.Binder = new ProjectBinder();

            // The cast throws InvalidCastException if the stream's root object is not a Project.
            Project project = (Project)formatter.Deserialize(stream);

            stream.Close();

            return project;
        }

        public override void Save(string url, Project project)
        {
            string filename = DetermineFileName(url, project.Name);

            FileInfo fileInfo = new FileInfo(filename);

            DirectoryInfo directory = fileInfo.Directory;

            // Missing folders in the path are created first, because File.Create does not create
            // directories.
            if (directory.Exists == false)
            {
                directory.Create();
            }

            // File.Create overwrites any existing file of the same name, so a second Save replaces
            // the earlier one.
            Stream stream = File.Create(filename);

            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            formatter.Serialize(stream, project);

            stream.Close();
        }

        #endregion Implementation Methods

        #region Internal Methods - Hidden implementation
        private string DetermineFileName(string url, string name)
		{
			// Example: url testuser and name Alpha give testuser\Alpha.xml; RepositoryURL plays no
			// part, so a relative url resolves against the process's current directory.
			return url + @"\" + name + "." + extension;
		}
		#endregion Internal Methods


	}

	#endregion BinaryPersistence


	#region DBPersistence [class]

	/// <summary>
	/// Summary description for ProjectPersistanceAbstractBinarySerialization.
	/// </summary>
	public class DBPersistence : Persistence
	{
		public DBPersistence() : base(ConfigManager.Instance().ProjectXML.DirectoryName)
		{

		}

        #region Implementation Methods 

        public override Project Create(string url, string name)
        {
            Project project = new Project(name);

            Save(url, project);

            return project;
        }

        public override Project Load(string url, string name)
        {
            string filename = DetermineFileName(url, name);

            throw new ExceptionProject("Not implemented yet");
        }

        public override void Save(string url, Project project)
        {
            string filename = DetermineFileName(url, project.Name);

            throw new ExceptionProject("Not implemented yet");
        }

        #endregion Implementation Methods

        #region Internal Methods - Hidden implementation
        private string DetermineFileName(string url, string name)
		{
			return RepositoryURL + @"\" + url + @"\" + name;
		}
        #endregion Internal Methods
	}
	#endregion DBPersistence


	#region ETFDatabasePersistence [class]

	/// <summary>
	/// Summary description for ProjectPersistanceAbstractBinarySerialization.
	/// </summary>
	public class ETFDatabasePersistence : Persistence
	{
		/// <summary>
		/// Starts with an empty repository location; connection details are read from ConfigManager
		/// on each call instead.
		/// </summary>
		public ETFDatabasePersistence() : base(string.Empty)
		{

		}

        #region Implementation Methods 

        public override Project Create(string url, string name)
        {
            // Builds the project in memory only; nothing reaches the database until
            // SaveSWBSTProject is called.
            Project project = new Project(name);

            return project;
        }

        /// <summary>
        /// For this class the two strings are a user id and a node id rather than a url and a name.
        /// </summary>
        public override Project Load(string strUSerId, string strNodeID)
        {
            // Empty ids return null without a database call; a null id throws here, before the try
            // block, so that exception reaches the caller.
            if (strUSerId.Equals(String.Empty) || strNodeID.Equals(String.Empty))
                return null;

            Project project = null;

            // Any failure inside, such as an unparsable version string, a missing column or a
            // failed deserialization, is traced and leaves the result null.
            try
            {
                string strETFSrv = ConfigManager.Instance().DatabaseServer;
                string strDatabase = ConfigManager.Instance().DatabaseName;
                string clientID = ConfigManager.Instance().ClientID;
                string clientVersion = ConfigManager.Instance().ClientVersion;

                NetETFMain.clsSolutionsManagerClass etfSaveToDB = new NetETFMain.clsSolutionsManagerClass();// Calls the ETFDB .dll file

                ADODB.RecordsetClass recordSetClass = new ADODB.RecordsetClass();

                object recordSet = new ADODB.RecordsetClass();

                // LoadProject fills recordSet by reference; clientVersion goes through
                // double.Parse under the current culture, so text like 1.5 needs a culture whose
                // decimal separator is a period.
                bool success = etfSaveToDB.LoadProject(ref recordSet, strUSerId, clientID, double.Parse(clientVersion), strNodeID);

                if (success)
                {
                    recordSetClass = (ADODB.RecordsetClass)recordSet;
                    System.Data.OleDb.OleDbDataAdapter dataAdapter = new System.Data.OleDb.OleDbDataAdapter();

                    System.Data.DataSet dataSet = new System.Data.DataSet();

                    // The ADODB recordset is copied into a DataSet table named ETFSASolutions so
                    // its rows can be read through ADO.NET.
                    dataAdapter.Fill(dataSet, recordSetClass, "ETFSASolutions");

                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        // Rows are scanned in order and the first whose SSANodeID text equals
                        // strNodeID exactly is deserialized; the break stops there, and no match
                        // leaves project null.
                        for (int iRow = 0; iRow < dataSet.Tables[0].Rows.Count; iRow++)
                        {
                            string strCurrID = dataSet.Tables[0].Rows[iRow]["SSANodeID"].ToString();
                            if (strCurrID.Equals(strNodeID))
                            {
                                // A DBNull image column makes this cast throw, which the outer
                                // catch turns into a null result.
                                byte[] ImageData = (byte[])dataSet.Tables[0].Rows[iRow]["SSAImageData"];
                                System.IO.MemoryStream streamMem = new System.IO.MemoryStream(ImageData);

                                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                                formatter.Binder = new ProjectBinder();
                                project = (Project)formatter.Deserialize(streamMem);

                                break;
                            }
                        }

                    }
                }
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp.Message);
            }

            return project;
        }

        /// <summary>
        /// Declared without override, this hides the inherited FindAll(); a call made through a
        /// Persistence reference runs the base method rather than this one.
        /// </summary>
        public ProjectList FindAll()
        {
            ProjectList projects = new ProjectList();

            try
            {
                string clientID = ConfigManager.Instance().ClientID;
                string clientVersion = ConfigManager.Instance().ClientVersion;
                string strSUsrId = String.Empty;
                string strSSANodeID = String.Empty;

                object recordSet = new ADODB.RecordsetClass(); ;

                NetETFMain.clsSolutionsManagerClass etfSaveToDB = new NetETFMain.clsSolutionsManagerClass();// Calls the ETFDB .dll file

                // Empty user and node ids are passed, so the result is whatever set LoadProject
                // returns for blank filters.
                bool success = etfSaveToDB.LoadProject(ref recordSet, strSUsrId, clientID, double.Parse(clientVersion), strSSANodeID);

                if (success)
                {
                    System.Data.OleDb.OleDbDataAdapter dataAdapter = new System.Data.OleDb.OleDbDataAdapter();
                    System.Data.DataSet dataSet = new System.Data.DataSet();
                    // Fill is given the raw object from LoadProject, which has to be an ADODB
                    // recordset for the copy to succeed.
                    dataAdapter.Fill(dataSet, recordSet, "ETFSASolutions");
                    System.Data.DataTableReader sreader = dataSet.Tables[0].CreateDataReader();

                    // HasRows stays true for a non-empty table, so the loop actually ends when
                    // Read returns false after the last row.
                    while (sreader.HasRows)
                    {
                        if (sreader.Read() == false)
                            break;

                        int SizeArray = 1000;
                        byte[] ImageData = new byte[SizeArray];
                        ImageData = (byte[])sreader["SSAImageData"];

                        System.IO.MemoryStream streamMem = new System.IO.MemoryStream(ImageData);
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        formatter.Binder = new ProjectBinder();

                        Project project = (Project)formatter.Deserialize(streamMem);

                        // Each project is keyed by its Guid text. An exception on any row leaves
                        // the loop, and the projects added before it are still returned.
                        projects.Add(project.Guid.ToString(), project);

                    }
                }
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp.Message);
            }

            return projects;
        }

        /// <summary>
        /// Returns MetaData summaries rather than projects, so the stored image bytes are never
        /// deserialized here.
        /// </summary>
        public System.Collections.ArrayList FindAllProjects(string strUSerId)
        {
            System.Collections.ArrayList arrMetaData = new System.Collections.ArrayList();

            // An empty user id yields an empty list with no database call; a null id throws before
            // the try.
            if (strUSerId.Equals(String.Empty))
                return arrMetaData;

            try
            {
                string clientID = ConfigManager.Instance().ClientID;
                string clientVersion = ConfigManager.Instance().ClientVersion;
                string strSSANodeID = String.Empty;

                NetETFMain.clsSolutionsManagerClass etfSaveToDB = new NetETFMain.clsSolutionsManagerClass();// Calls the ETFDB .dll file

                ADODB.RecordsetClass recordSetClass = new ADODB.RecordsetClass();

                object recordSet = new ADODB.RecordsetClass();

                bool success = etfSaveToDB.LoadProject(ref recordSet, strUSerId, clientID, double.Parse(clientVersion), strSSANodeID);

                if (success)
                {
                    recordSetClass = (ADODB.RecordsetClass)recordSet;
                    System.Data.OleDb.OleDbDataAdapter dataAdapter = new System.Data.OleDb.OleDbDataAdapter();

                    System.Data.DataSet dataSet = new System.Data.DataSet();

                    dataAdapter.Fill(dataSet, recordSetClass, "ETFSASolutions");

                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        for (int iRow = 0; iRow < dataSet.Tables[0].Rows.Count; iRow++)
                        {
                            // Each row has its own try, so a row with a missing column or a DBNull
                            // value is traced and skipped while later rows are still read.
                            try
                            {
                                MetaData metaData = new MetaData();

                                metaData.Name = dataSet.Tables[0].Rows[iRow]["SSolName"].ToString();
                                metaData.Description = dataSet.Tables[0].Rows[iRow]["SSolDescription"].ToString();
                                metaData.Modified = dataSet.Tables[0].Rows[iRow]["SSAModifyDateTime"].ToString();
                                metaData.Creation = dataSet.Tables[0].Rows[iRow]["SSAGenDateTime"].ToString();
                                // The unboxing cast needs the column to hold exactly an Int32; a
                                // short or long value throws and drops that row.
                                metaData.Designs = (int)dataSet.Tables[0].Rows[iRow]["SSADesignCount"];

                                metaData.NodeID = dataSet.Tables[0].Rows[iRow]["SSANodeID"].ToString();

                                arrMetaData.Add(metaData);
                            }
                            catch (Exception exp)
                            {
                                Trace.WriteLine(exp.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp.Message);
            }

            return arrMetaData;
        }

        /// <summary>
        /// Returns false when the manager reports failure or when any exception, such as an
        /// unparsable version, is thrown.
        /// </summary>
        public bool DeleteProject(string strUSerId, string strSSANodeID)
        {
            bool bSuccess = false;

            try
            {
                string clientID = ConfigManager.Instance().ClientID;
                string clientVersion = ConfigManager.Instance().ClientVersion;

                NetETFMain.clsSolutionsManagerClass etfSaveToDB = new NetETFMain.clsSolutionsManagerClass();// Calls the ETFDB .dll file

                bSuccess = etfSaveToDB.DeleteProject(clientID, double.Parse(clientVersion), strUSerId, strSSANodeID);
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp.Message);
            }
            return bSuccess;
        }

        public override void Save(string strSUsrId, Project project)
        {

        }

        /// <summary>
        /// Returns true only when the manager accepts the save; strSaveError is written only when
        /// the save is refused with a non-empty error text, and stays untouched on exceptions or
        /// empty input.
        /// </summary>
        public bool SaveSWBSTProject(string strSUsrId, Project project, ref string strSaveError)
        {
            bool returnValue = false;

            try
            {
                // This check sits inside the try, so a null user id raises an exception that the
                // catch turns into false.
                if (strSUsrId.Equals(String.Empty) || project == null)
                    return returnValue;

                MemoryStream streamMem = new System.IO.MemoryStream();
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                // The whole project graph is binary serialized into memory, and those bytes become
                // the image data sent to the database.
                formatter.Serialize(streamMem, project);

                int iSizeArray = 1000; // Size of array

                byte[] ImageData = new byte[iSizeArray];
                ImageData = streamMem.ToArray();

                string clientID = ConfigManager.Instance().ClientID;
                string clientVersion = ConfigManager.Instance().ClientVersion;

                string strSSolName = project.Name;                                        // Solution Name        
                string strSSolDescription = project.Description;                          // Solution Description

                float version = 5f;

                // DateTime.Now.ToString() uses the current culture's format, so the stored text
                // differs between machines with different settings.
                string strSSAModifyDateTime = DateTime.Now.ToString();
                string strSSAGenDateTime = DateTime.Now.ToString();

                int iDesignCount = project.Designs.Count;                           // Design Count

                string strSSACreate = project.Guid.ToString();    // Guid ID

                string strError = String.Empty;

                NetETFMain.clsSolutionsManagerClass etfSaveToDB = new NetETFMain.clsSolutionsManagerClass();// Calls the ETFDB .dll file

                // The design count is narrowed to short without a check, so 40000 designs would be
                // passed as -25536; the project's Guid text is sent as the identifier stored with
                // the row.
                returnValue = etfSaveToDB.SaveProject(strSUsrId, strSSolName, strSSolDescription, string.Empty, clientID, version, 1, ref ImageData, strSSAGenDateTime, (short)iDesignCount, strSSACreate, ref strError);

                if (!returnValue)
                {
                    if (strError != "")
                    {
                        Trace.WriteLine(strError);
                        strSaveError = strError;
                    }
                }
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp.Message);
            }

            return returnValue;

        }

        #endregion Implementation Methods
    }


	/// <summary>
	/// Contains the misc Project Information.
	/// </summary>
	public class MetaData
	{
		private string name;
		private string description;
		private string creation;
		private string modified;
		private string nodeID;
		/// <summary>
		/// designs and solutions start at 0; FindAllProjects sets Designs from SSADesignCount and
		/// never sets Solutions.
		/// </summary>
		private int designs = 0;
		private int solutions = 0;

		/// <summary>
		/// Every string starts empty rather than null, so an unfilled entry can be read without
		/// null checks.
		/// </summary>
		public MetaData()
		{
			this.name = String.Empty;
			this.description = String.Empty;
			this.creation = String.Empty;
			this.modified = String.Empty;
			this.nodeID = String.Empty;
			this.designs = 0;
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public string Creation
		{
			get { return creation; }
			set { creation = value; }
		}

		public string Modified
		{
			get { return modified; }
			set { modified = value; }
		}

		public int Designs
		{
			get { return designs; }
			set { designs = value; }
		}

		public int Solutions
		{
			get { return solutions; }
			set { solutions = value; }
		}

		public string NodeID
		{
			get { return nodeID; }
			set { nodeID = value; }
		}
	}

    #endregion ETFDBAgent

    #region SOAPPersistence [class]

    /// <summary>
    /// Summary description for ProjectPersistanceAbstractBinarySerialization.
    /// </summary>
    public class SOAPPersistence : Persistence
    {
        /// <summary>
        /// Files get the .xml extension and hold the SOAP formatter's XML envelope for the project
        /// graph.
        /// </summary>
        static private string extension = "xml";

        public SOAPPersistence() : base(ConfigManager.Instance().ProjectXML.DirectoryName)
        {
        }
        #region Implementation Methods 
        public override Project Create(string url, string name)
        {
            Project project = new Project(name);

            // As with the other file classes, the file exists once Create returns.
            Save(url, project);

            return project;
        }

        public override Project Load(string url, string name)
        {
            string filename = DetermineFileName(url, name);

            Stream stream = File.OpenRead(filename);

            // Uses the SOAP formatter, so a file written by BinaryPersistence under the same name
            // cannot be read here even though both end in .xml.
            System.Runtime.Serialization.Formatters.Soap.SoapFormatter formatter = new System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
            formatter.Binder = new ProjectBinder();

            Project project = (Project) formatter.Deserialize(stream);

            stream.Close();

            return project;
        }

        public override void Save(string url, Project project)
        {
            string filename = DetermineFileName(url, project.Name);

            FileInfo fileInfo = new FileInfo(filename);

            DirectoryInfo directory = fileInfo.Directory;

            if(directory.Exists == false)
            {
                directory.Create();
            }

            // Overwrites any existing file at this path.
            Stream stream = File.Create(filename);

            System.Runtime.Serialization.Formatters.Soap.SoapFormatter formatter = new System.Runtime.Serialization.Formatters.Soap.SoapFormatter();

            formatter.Serialize(stream, project);

            stream.Close();
        }

        #endregion Implementation Methods

        #region Internal Methods - Hidden implementation
        private string DetermineFileName(string url, string name)
        {
            // Same layout as the binary class: url testuser and name Alpha give
            // testuser\Alpha.xml.
            return url + @"\" + name + "." + extension;
        }
        #endregion Internal Methods



	}

	#endregion SOAPPersistence

	#region XmlPersistence [class]

	/// <summary>
	/// Summary description for ProjectPersistanceAbstractBinarySerialization.
	/// </summary>
	public class XmlPersistence : Persistence
	{
		/// <summary>
		/// Extension appended to every project file this class reads and writes.
		/// </summary>
		static private string extension = "xml";

		public XmlPersistence() : base(ConfigManager.Instance().ProjectXML.DirectoryName)
		{
		}

        #region Implementation Methods 
        public override Project Create(string url, string name)
        {
            Project project = new Project(name);

            Save(url, project);

            return project;
        }

        public override Project Load(string url, string name)
        {
            string filename = DetermineFileName(url, name);

            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();

            xmlDocument.Load(filename);

            // The file needs a root Lannoria element with Version and Data children; a missing
            // element or attribute leaves a null reference and the access below throws
            // NullReferenceException.
            System.Xml.XmlElement project = xmlDocument["Lannoria"];
            System.Xml.XmlElement version = project["Version"];
            System.Xml.XmlElement data = project["Data"];

            // Data holds the base64 form of the binary formatter output; text that is not valid
            // base64 throws FormatException.
            byte[] serializedProject = Convert.FromBase64String(data.InnerText);

            MemoryStream stream = new MemoryStream(serializedProject);

            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Binder = new ProjectBinder();

            Project binaryProject = formatter.Deserialize(stream) as Project;
            stream.Close();
            // The four attribute values are applied after deserialization, so they replace
            // whatever the serialized payload held for Version, EngineVersion, ArcheTypeVersion
            // and Description.
            binaryProject.Version = (string)version.Attributes["Project"].Value;
            binaryProject.EngineVersion = (string)version.Attributes["Engine"].Value;
            binaryProject.ArcheTypeVersion = (string)version.Attributes["Archetype"].Value;
            binaryProject.Description = (string)version.Attributes["Description"].Value;

            return binaryProject;
        }

        public override void Save(string url, Project project)
        {
            string filename = DetermineFileName(url, project.Name);

            FileInfo fileInfo = new FileInfo(filename);

            DirectoryInfo directory = fileInfo.Directory;

            if (directory.Exists == false)
            {
                directory.Create();
            }

            // Builds a Lannoria root holding a Version element, whose four attributes copy the
            // project's version fields and description, followed by a Data element with the
            // serialized project.
            System.Xml.XmlDocument xmlDocument = new XmlDocument();

            System.Xml.XmlElement root = xmlDocument.CreateElement("Lannoria");

            xmlDocument.AppendChild(root);

            System.Xml.XmlElement version = xmlDocument.CreateElement("Version");

            root.AppendChild(version);

            System.Xml.XmlAttribute projectVersion = xmlDocument.CreateAttribute("Project");

            version.Attributes.Append(projectVersion);

            // Setting the Value after Append still affects the saved document, because the
            // collection holds this same attribute object.
            projectVersion.Value = project.Version;

            System.Xml.XmlAttribute engineVersion = xmlDocument.CreateAttribute("Engine");

            version.Attributes.Append(engineVersion);

            engineVersion.Value = project.EngineVersion;

            System.Xml.XmlAttribute archetypeVersion = xmlDocument.CreateAttribute("Archetype");

            version.Attributes.Append(archetypeVersion);

            archetypeVersion.Value = project.ArcheTypeVersion;

            System.Xml.XmlAttribute description = xmlDocument.CreateAttribute("Description");

            version.Attributes.Append(description);

            description.Value = project.Description;

            System.Xml.XmlElement data = xmlDocument.CreateElement("Data");

            root.AppendChild(data);

            MemoryStream memoryStream = new MemoryStream();

            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            // The full project, including the fields also written as attributes, is serialized; on
            // Load the attribute copies take precedence.
            formatter.Serialize(memoryStream, project);

            // Base64 turns the bytes into valid element text: every 3 bytes become 4 characters,
            // so a 300-byte payload becomes 400 characters.
            data.InnerText = Convert.ToBase64String(memoryStream.ToArray());

            memoryStream.Close();

            // XmlDocument.Save overwrites any existing file at this path.
            xmlDocument.Save(filename);
        }

        #endregion Implementation Methods

        #region Internal Methods - Hidden implementation
        private string DetermineFileName(string url, string name)
		{
			// For the unit test, url testuser and name ProjectUnitTest.project.xml give
			// testuser\ProjectUnitTest.project.xml.xml.
			return url + @"\" + name + "." + extension;
		}
        #endregion Internal Methods

    }
	#endregion XmlPersistence
}
