/*
 * Loads the application's settings once from the appSettings section of the .config file and
 * exposes them as read-only properties on one shared instance. Keys are the names of the Key enum
 * members. Path settings may refer to other path settings with ${KEY} placeholders, which Load
 * expands before wrapping each path in a FileInfo or DirectoryInfo with an absolute path. The
 * constructor runs Load and then Validate, which creates the temporary directory if it is missing,
 * so Validate depends on TempPath having been set first. The result of each read is written to the
 * console.
 */
#region Using Directives

using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Text;
using Lannoria.Diagnostics;

#endregion Using Directives

namespace Lannoria.Common.Configuration
{
    /// <summary>
    /// Instances come only from Instance(), since the constructor is private; every caller of
    /// Instance() shares the same object until Reload replaces it.
    /// </summary>
    public class ConfigManager
    {
        #region Fields

        /// <summary>
        /// Holds the shared instance; it stays null until the first Instance() call succeeds, and
        /// Reload sets it back to null before building a new one.
        /// </summary>
        private static ConfigManager my_instance;

        #endregion Fields

        #region Private Fields

        #region Public Strings [Added Under Phase 2]

        #region Public Strings

        #region Proccessed String

        /// <summary>
        /// Final values returned by the properties. Path settings are kept as FileInfo or
        /// DirectoryInfo built from the expanded text; the database, client and GUID settings are
        /// kept as the raw strings read from the file.
        /// </summary>
        private String applicationName;
        private DirectoryInfo lannoriaHome;
        private FileInfo productXML;
        private FileInfo archetypeXML;
        private FileInfo qualificationXML;
        private FileInfo serviceXML;
        private FileInfo policyXML;
        private FileInfo projectXML;
        private FileInfo networkXML;
        private Boolean xmlLogging;

        private FileInfo proposalTemplate;

        private FileInfo bomTemplate;
        private FileInfo visioTemplate;
        private FileInfo visioStencil;
        private FileInfo tutorialFile;
        private FileInfo helpFile;
        private DirectoryInfo helpFilePath;
        private DirectoryInfo tempPath;
        private string databaseName;
        private string databaseServer;
        private string clientID;
        private string clientVersion;

        private string databaseUser;

        private string databasePassword;

        private string guidProjectSingleServer;

        private string guidProjectLANClientSingleServer;
        private string guidProjectSanClientTapeAutomation;

        #endregion Proccessed String

        #region UnProccessed String
        //variable for processing
        private String s_lannoriaHome;
        /// <summary>
        /// Raw and then expanded text of each path setting. EvaluateExpressions reads these fields
        /// to fill placeholders, so their contents at the moment of each call decide what a ${KEY}
        /// turns into.
        /// </summary>
        private String s_ProductXML;
        private String s_ArchetypeXML;
        private String s_QualificationXML;
        private String s_ServiceXML;
        private String s_PolicyXML;
        private String s_ProjectXML;
        private String s_NetworkXML;
        private String s_ProposalTemplate;
        private String s_BOMTemplate;
        private String s_VisioStencil;
        private String s_VisioTemplate;
        private String s_HelpFilePath;
        private String s_TempPath;
        private string s_TutorialFile;
        private string s_HelpFile;
        #endregion UnProccessed String

        #endregion Public Strings

        #region Public m_ Flags

        /// <summary>
        /// Has no setter and is not assigned anywhere else in the class, so PreservePreviousStates
        /// reports the initializer's false.
        /// </summary>
        private Boolean preservePreviousStates=false;

        #endregion Public m_ Flags

        #endregion Public Strings [Added Under Phase 2]

        #endregion Private Fields

        #region Keys

        /// <summary>
        /// Each member name, via ToString(), is both the appSettings key that Load reads and the
        /// text inside a ${...} placeholder, so renaming a member changes which config entry is
        /// read and which placeholder is recognised. Example: Key.TEMP_PATH reads the key
        /// "TEMP_PATH" and matches "${TEMP_PATH}".
        /// </summary>
        private enum Key
        {
            APPLICATION_NAME,
            LANNORIA_HOME,
            PRODUCT_XML,
            ARCHETYPE_XML,
            QUALIFICATION_XML,
            SERVICE_XML,
            POLICY_XML,
            PROJECT_XML,
            NETWORK_XML,

            PROPOSAL_TEMPLATE,

            BOM_TEMPLATE,
            VISIO_STENCIL,
            VISIO_TEMPLATE,
            TUTORIAL_FILE,
            HELP_FILE,
            DATABASE_NAME,
            DATABASE_SERVER,
            DATABASE_USER,
            DATABASE_PASSWORD,
            CLIENT_ID,
            CLIENT_VERSION,
            HELP_FILE_PATH,
            TEMP_PATH,
            GUID_PROJECT_SINGLE_SERVER,
            GUID_PROJECT_LAN_CLIENT_SINGLE_SERVER,
            GUID_PROJECT_SAN_CLIENT_TAPE_AUTOMATION
        }

        #endregion Keys

        #region Constructors

        /// <summary>
        /// Load must run before Validate, because Validate reads TempPath, which stays null until
        /// Load builds it. An exception from either call, such as one caused by an empty path
        /// setting, escapes from Instance() and leaves no instance stored.
        /// </summary>
        private ConfigManager()
        {
            Load();
            Validate();
        }

        #endregion Constructors

        #region Singleton

        /// <summary>
        /// Creates the instance on the first call and returns the same one afterwards; because only
        /// the null check guards creation, a construction that threw is attempted again on the next
        /// call.
        /// </summary>
        public static ConfigManager Instance()
        {
            if (my_instance == null)
                my_instance = new ConfigManager();

            return my_instance;
        }

        #endregion Singleton

        #region Public Properties [Added for Phase 2]

        #region Public String Variables

        public String ApplicationName
        {
            get { return applicationName; }
        }

        public DirectoryInfo LannoriaHome
        {
            get { return lannoriaHome; }
        }

        public FileInfo ProductXML
        {
            get { return productXML; }
        }

        public FileInfo ArchetypeXML
        {
            get { return archetypeXML; }
        }

        public FileInfo QualificationXML
        {
            get { return qualificationXML; }
        }

        public FileInfo SerivceXML
        {
            get { return serviceXML; }
        }

        public FileInfo PolicyXML
        {
            get { return policyXML; }
        }

        public FileInfo ProjectXML
        {
            get { return projectXML; }
        }

        public FileInfo NetworkXML
        {
            get { return networkXML; }
        }

        /// <summary>
        /// The only property with a setter, so callers may change it after loading.
        /// </summary>
        public Boolean XmlLogging
        {
            get { return xmlLogging; }
            set { xmlLogging = value; }
        }
        #endregion Public String Variables

        #region Public Functional Flags

        public Boolean PreservePreviousStates
        {
            get { return preservePreviousStates; }
        }

        #endregion Functional Flags

        #region Public String Variables Added in Phase 5

        #region Public Strings
        public FileInfo ProposalTemplate
        {
            get { return proposalTemplate; }
        }

        public FileInfo BOMTemplate
        {
            get { return bomTemplate; }
        }

        public FileInfo VisioTemplate
        {
            get { return visioTemplate; }
        }

        public FileInfo VisioStencil
        {
            get { return visioStencil; }
        }

        public FileInfo TutorialFile
        {
            get { return tutorialFile; }
        }

        public FileInfo HelpFile
        {
            get { return helpFile; }
        }

        public DirectoryInfo HelpFilePath
        {
            get { return helpFilePath; }
        }
        public DirectoryInfo TempPath
        {
            get { return tempPath; }
        }

        public string DatabaseName
        {
            get { return databaseName; }
        }

        public string DatabaseServer
        {
            get { return databaseServer; }
        }

        public string ClientID
        {
            get { return clientID; }
        }

        public string ClientVersion
        {
            get { return clientVersion; }
        }

        public string DatabaseUser
        {
            get { return databaseUser; }
        }

        public string DatabasePassword
        {
            get { return databasePassword; }
        }

        /// <summary>
        /// Returned as the text read from the config file; it is not parsed as a Guid, so malformed
        /// text passes through unchanged and a missing key gives null.
        /// </summary>
        public string GuidProjectSingleServer
        {
            get { return guidProjectSingleServer; }
        }

        public string GuidProjectLANClientSingleServer
        {
            get { return guidProjectLANClientSingleServer; }
        }

        public string GuidProjectSanClientTapeAutomation
        {
            get { return guidProjectSanClientTapeAutomation; }
        }

        #endregion Public Strings

        #endregion Public String Variables Added in Phase 5

        #endregion Public Properties [Added for Phase 2]

        #region Public Methods

        /// <summary>
        /// Reads every setting, logs the raw values, expands placeholders in the path settings,
        /// logs the expanded values, then wraps the paths as FileInfo and DirectoryInfo. Calling it
        /// directly on an existing instance re-reads the settings in place but does not run
        /// Validate, so a changed temp path is not created. Relative paths resolve against the
        /// current working directory, which is why that directory is printed first.
        /// </summary>
        public void Load()
        {
            Console.WriteLine("Attempting to read .config file from " + "\n\t" + Directory.GetCurrentDirectory() +"\n");
            NameValueCollection appSettings = ConfigurationSettings.AppSettings;
            // A key absent from appSettings yields null here rather than an exception; the
            // non-path settings keep that null, while a path setting's null becomes an empty
            // string in EvaluateExpressions.
            applicationName     = ConfigurationSettings.AppSettings[Key.APPLICATION_NAME.ToString()];
            s_lannoriaHome         = ConfigurationSettings.AppSettings[Key.LANNORIA_HOME.ToString()];
            s_ProductXML        = ConfigurationSettings.AppSettings[Key.PRODUCT_XML.ToString()];
            s_ArchetypeXML      = ConfigurationSettings.AppSettings[Key.ARCHETYPE_XML.ToString()];
            s_QualificationXML  = ConfigurationSettings.AppSettings[Key.QUALIFICATION_XML.ToString()];
            s_ServiceXML        = ConfigurationSettings.AppSettings[Key.SERVICE_XML.ToString()];
            s_PolicyXML         = ConfigurationSettings.AppSettings[Key.POLICY_XML.ToString()];
            s_ProjectXML        = ConfigurationSettings.AppSettings[Key.PROJECT_XML.ToString()];
            s_NetworkXML        = ConfigurationSettings.AppSettings[Key.NETWORK_XML.ToString()];
            s_ProposalTemplate  = ConfigurationSettings.AppSettings[Key.PROPOSAL_TEMPLATE.ToString()];
            s_BOMTemplate       = ConfigurationSettings.AppSettings[Key.BOM_TEMPLATE.ToString()];
            s_VisioStencil      = ConfigurationSettings.AppSettings[Key.VISIO_STENCIL.ToString()];
            s_VisioTemplate     = ConfigurationSettings.AppSettings[Key.VISIO_TEMPLATE.ToString()];
            s_HelpFilePath      = ConfigurationSettings.AppSettings[Key.HELP_FILE_PATH.ToString()];
            s_TempPath          = ConfigurationSettings.AppSettings[Key.TEMP_PATH.ToString()];
            s_TutorialFile      = ConfigurationSettings.AppSettings[Key.TUTORIAL_FILE.ToString()];
            s_HelpFile          = ConfigurationSettings.AppSettings[Key.HELP_FILE.ToString()];
            databaseName = ConfigurationSettings.AppSettings[Key.DATABASE_NAME.ToString()];
            databaseServer = ConfigurationSettings.AppSettings[Key.DATABASE_SERVER.ToString()];
            databaseUser = ConfigurationSettings.AppSettings[Key.DATABASE_USER.ToString()];
            databasePassword = ConfigurationSettings.AppSettings[Key.DATABASE_PASSWORD.ToString()];
            clientID = ConfigurationSettings.AppSettings[Key.CLIENT_ID.ToString()];
            clientVersion = ConfigurationSettings.AppSettings[Key.CLIENT_VERSION.ToString()];

            guidProjectSingleServer = ConfigurationSettings.AppSettings[Key.GUID_PROJECT_SINGLE_SERVER.ToString()];
            guidProjectLANClientSingleServer = ConfigurationSettings.AppSettings[Key.GUID_PROJECT_LAN_CLIENT_SINGLE_SERVER.ToString()];
            guidProjectSanClientTapeAutomation = ConfigurationSettings.AppSettings[Key.GUID_PROJECT_SAN_CLIENT_TAPE_AUTOMATION.ToString()];


            // Only these settings have their raw values logged; a null or empty value prints a
            // "Failed" line but does not stop loading.
            MessageReadConfigurationValueReadStatus(Key.APPLICATION_NAME.ToString(),        applicationName);
            MessageReadConfigurationValueReadStatus(Key.LANNORIA_HOME.ToString(),              s_lannoriaHome);
            MessageReadConfigurationValueReadStatus(Key.PRODUCT_XML.ToString(),             s_ProductXML);
            MessageReadConfigurationValueReadStatus(Key.ARCHETYPE_XML.ToString(),           s_ArchetypeXML);
            MessageReadConfigurationValueReadStatus(Key.QUALIFICATION_XML.ToString(),       s_QualificationXML);
            MessageReadConfigurationValueReadStatus(Key.SERVICE_XML.ToString(),             s_ServiceXML);
            MessageReadConfigurationValueReadStatus(Key.POLICY_XML.ToString(),              s_PolicyXML);
            MessageReadConfigurationValueReadStatus(Key.NETWORK_XML.ToString(),             s_NetworkXML);
            MessageReadConfigurationValueReadStatus(Key.PROJECT_XML.ToString(),             s_ProjectXML);
            // Placeholders are resolved in this order, and each replacement uses the current value
            // of the other field. A placeholder naming a setting resolved earlier gets its
            // resolved text; one naming a later setting gets that setting's raw text. Example:
            // LANNORIA_HOME "C:\Lannoria" and PRODUCT_XML "${LANNORIA_HOME}\data\product.xml" give
            // "C:\Lannoria\data\product.xml".
            s_lannoriaHome        = EvaluateExpressions(s_lannoriaHome);
            s_ProductXML       = EvaluateExpressions(s_ProductXML);
            s_ArchetypeXML     = EvaluateExpressions(s_ArchetypeXML);
            s_QualificationXML = EvaluateExpressions(s_QualificationXML);
            s_ServiceXML       = EvaluateExpressions(s_ServiceXML);
            s_PolicyXML        = EvaluateExpressions(s_PolicyXML);
            s_ProjectXML       = EvaluateExpressions(s_ProjectXML);
            s_NetworkXML       = EvaluateExpressions(s_NetworkXML);
            s_ProposalTemplate = EvaluateExpressions(s_ProposalTemplate);
            s_BOMTemplate      = EvaluateExpressions(s_BOMTemplate);
            s_VisioStencil     = EvaluateExpressions(s_VisioStencil);
            s_VisioTemplate    = EvaluateExpressions(s_VisioTemplate);
            s_HelpFilePath     = EvaluateExpressions(s_HelpFilePath);
            s_TempPath         = EvaluateExpressions(s_TempPath);
            s_TutorialFile     = EvaluateExpressions(s_TutorialFile);
            s_HelpFile         = EvaluateExpressions(s_HelpFile);
            // Resets the writable flag, so each Load call discards any value set earlier through
            // XmlLogging.
            XmlLogging         = false;      
            // A path setting whose key was missing shows up here as empty and is reported as
            // Failed; loading still continues until the FileInfo or DirectoryInfo construction
            // below.
            MessageFinalConfigurationValue(Key.LANNORIA_HOME.ToString(),        s_lannoriaHome);
            MessageFinalConfigurationValue(Key.PRODUCT_XML.ToString(),       s_ProductXML);
            MessageFinalConfigurationValue(Key.ARCHETYPE_XML.ToString(),     s_ArchetypeXML);
            MessageFinalConfigurationValue(Key.QUALIFICATION_XML.ToString(), s_QualificationXML);
            MessageFinalConfigurationValue(Key.SERVICE_XML.ToString(),       s_ServiceXML);
            MessageFinalConfigurationValue(Key.POLICY_XML.ToString(),        s_PolicyXML);
            MessageFinalConfigurationValue(Key.PROJECT_XML.ToString(),       s_ProjectXML);
            MessageFinalConfigurationValue(Key.NETWORK_XML.ToString(),       s_NetworkXML);
            MessageFinalConfigurationValue(Key.PROPOSAL_TEMPLATE.ToString(), s_ProposalTemplate);
            MessageFinalConfigurationValue(Key.BOM_TEMPLATE.ToString(),      s_BOMTemplate);
            MessageFinalConfigurationValue(Key.VISIO_STENCIL.ToString(),     s_VisioStencil);
            MessageFinalConfigurationValue(Key.VISIO_TEMPLATE.ToString(),    s_VisioTemplate);
            MessageFinalConfigurationValue(Key.HELP_FILE_PATH.ToString(),    s_HelpFilePath);
            MessageFinalConfigurationValue(Key.TEMP_PATH.ToString(),         s_TempPath);
            MessageFinalConfigurationValue(Key.TUTORIAL_FILE.ToString(),     s_TutorialFile);
            MessageFinalConfigurationValue(Key.HELP_FILE.ToString(),         s_HelpFile);

            // The FileInfo and DirectoryInfo constructors reject an empty path with an
            // ArgumentException, so each of these path keys must be present and non-empty.
            // Relative text is resolved against the current directory at this moment; for example
            // "data\product.xml" with current directory "C:\App" gives "C:\App\data\product.xml".
            lannoriaHome = new DirectoryInfo(s_lannoriaHome);
            productXML = new FileInfo(s_ProductXML);
            archetypeXML = new FileInfo(s_ArchetypeXML);
            qualificationXML = new FileInfo(s_QualificationXML);
            serviceXML = new FileInfo(s_ServiceXML);
            policyXML = new FileInfo(s_PolicyXML);
            projectXML = new FileInfo(s_ProjectXML);
            networkXML = new FileInfo(s_NetworkXML);
            proposalTemplate = new FileInfo(s_ProposalTemplate);
            bomTemplate = new FileInfo(s_BOMTemplate);
            visioStencil = new FileInfo(s_VisioStencil);
            visioTemplate = new FileInfo(s_VisioTemplate);
            helpFilePath = new DirectoryInfo(s_HelpFilePath);
            tempPath = new DirectoryInfo(s_TempPath);
            tutorialFile = new FileInfo(s_TutorialFile);
            helpFile = new FileInfo(s_HelpFile);
            // get absolute paths...
            lannoriaHome = new DirectoryInfo(lannoriaHome.FullName);
            productXML = new FileInfo(productXML.FullName);
            archetypeXML = new FileInfo(archetypeXML.FullName);
            qualificationXML = new FileInfo(qualificationXML.FullName);
            serviceXML = new FileInfo(serviceXML.FullName);
            policyXML = new FileInfo(policyXML.FullName);
            projectXML = new FileInfo(projectXML.FullName);
            networkXML = new FileInfo(networkXML.FullName);
            proposalTemplate = new FileInfo(proposalTemplate.FullName);
            bomTemplate = new FileInfo(bomTemplate.FullName);
            visioStencil = new FileInfo(visioStencil.FullName);
            visioTemplate = new FileInfo(visioTemplate.FullName);
            helpFilePath = new DirectoryInfo(helpFilePath.FullName);
            tempPath = new DirectoryInfo(tempPath.FullName);
            tutorialFile = new FileInfo(tutorialFile.FullName);
            helpFile = new FileInfo(helpFile.FullName);
        }

        /// <summary>
        /// Builds a new shared instance from the config file; this instance itself is not updated,
        /// so code that kept a reference from an earlier Instance() call still sees the old values.
        /// If construction throws, no instance is stored and the next Instance() call tries again.
        /// </summary>
        public void Reload()
        {
            my_instance = null;
            ConfigManager.Instance();
        }

        /// <summary>
        /// Drops loaded values from this instance without rereading anything: the cleared path and
        /// name properties then return null and the cleared string settings return String.Empty.
        /// Call Load to fill them again.
        /// </summary>
        public void Clear()
        {
            applicationName    = null;
            lannoriaHome          = null;
            productXML         = null;
            archetypeXML       = null;
            qualificationXML   = null;
            serviceXML         = null;
            policyXML          = null;
            projectXML         = null;
            networkXML         = null;
            proposalTemplate   = null;
            s_lannoriaHome        = null;
            s_ProductXML       = null;
            s_ArchetypeXML     = null;
            s_QualificationXML = null;
            s_ServiceXML       = null;
            s_PolicyXML        = null;
            s_ProjectXML       = null;
            s_NetworkXML       = null;
            s_ProposalTemplate = null;
            s_BOMTemplate      = null;
            s_VisioStencil     = null;
            s_VisioTemplate    = null;
            s_HelpFilePath     = null;
            s_TempPath         = null;
            s_TutorialFile     = null;
            s_HelpFile         = null;
            databaseName = String.Empty;
            databaseServer = String.Empty;
            databaseUser = String.Empty;
            databasePassword = String.Empty;
            clientID = String.Empty;
            clientVersion = String.Empty;
            guidProjectSingleServer = String.Empty;
            guidProjectLANClientSingleServer = String.Empty;
            guidProjectSanClientTapeAutomation = String.Empty;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Returns s with each ${KEY} placeholder for the keys listed below replaced by that key's
        /// field as it stands now. The replacements run in the listed order over the growing text,
        /// so a value inserted by an earlier line may itself contain a placeholder that a later
        /// line expands, but not one an earlier line already handled. Example: with s_lannoriaHome
        /// "${TEMP_PATH}\home" and s_TempPath "C:\Tmp", "${LANNORIA_HOME}\x" becomes
        /// "C:\Tmp\home\x".
        /// </summary>
        private String EvaluateExpressions(String s)
        {
            // A null input gives an empty builder, so a missing setting comes back as an empty
            // string rather than null.
            StringBuilder result = new StringBuilder(s);
            // A null field removes its placeholder instead of failing, because
            // StringBuilder.Replace treats a null replacement as empty text; a self-reference such
            // as ${LANNORIA_HOME} inside LANNORIA_HOME is expanded once, with the text as it
            // stood, and does not loop.
            result.Replace("${" + Key.LANNORIA_HOME.ToString()      + "}", s_lannoriaHome);
            result.Replace("${" + Key.PRODUCT_XML.ToString()     + "}", s_ProductXML);
            result.Replace("${" + Key.ARCHETYPE_XML.ToString()   + "}", s_ArchetypeXML);
            result.Replace("${" + Key.QUALIFICATION_XML.ToString() + "}", s_QualificationXML);
            result.Replace("${" + Key.SERVICE_XML.ToString() + "}", s_ServiceXML);
            result.Replace("${" + Key.PROJECT_XML.ToString() + "}", s_ProjectXML);
            result.Replace("${" + Key.NETWORK_XML.ToString() + "}", s_NetworkXML);
            result.Replace("${" + Key.PROPOSAL_TEMPLATE.ToString() + "}", s_ProposalTemplate);
            result.Replace("${" + Key.BOM_TEMPLATE.ToString()      + "}", s_BOMTemplate);
            result.Replace("${" + Key.VISIO_STENCIL.ToString()     + "}", s_VisioStencil);
            result.Replace("${" + Key.VISIO_TEMPLATE.ToString()    + "}", s_VisioTemplate);
            result.Replace("${" + Key.HELP_FILE_PATH.ToString()    + "}", s_HelpFilePath);
            result.Replace("${" + Key.TEMP_PATH.ToString()         + "}", s_TempPath);
            result.Replace("${" + Key.TUTORIAL_FILE.ToString()     + "}", s_TutorialFile);
            result.Replace("${" + Key.HELP_FILE.ToString()         + "}", s_HelpFile);

            return result.ToString();
        }

        #region Validation

        /// <summary>
        /// Called from the constructor. If the directory named by TEMP_PATH does not exist it is
        /// created, along with any missing parent directories, and a warning is traced; a failure
        /// to create it propagates out of the constructor.
        /// </summary>
        private void Validate()
        {
            // validate that temp path exists
            if (!TempPath.Exists)
            {
                TempPath.Create();
                Trace.WriteLine("Created:" + TempPath.FullName, TraceLevel.Warning);
            }
        }

        #endregion Validation

        #region Message

        /// <summary>
        /// Reports the raw value of one setting; null and empty both count as a failed read, and
        /// otherwise the value is printed in full.
        /// </summary>
        private void MessageReadConfigurationValueReadStatus(String stringName, string stringValue)
        {
            if (stringValue == null || stringValue.Equals(String.Empty))
            {
                Console.WriteLine("\t" + "Failed ! Read from ConfigurationSettings." + stringName + "\n");
            }
            else
            {
                Console.WriteLine("\t" + "Successful... Read from ConfigurationSettings." + "\n\t"+ stringName + "=" + stringValue + "\n");
            }
        }

        /// <summary>
        /// Applies the same null-or-empty test as the read message, but to the text after
        /// placeholder expansion.
        /// </summary>
        private void MessageFinalConfigurationValue(String stringName, string stringValue)
        {
            if (stringValue == null || stringValue.Equals(String.Empty))
            {
                Console.WriteLine("\t" + "Failed ! Final Value for is in-appropriate." + stringName + "\n");
            }
            else
            {
                Console.WriteLine("\t" + "Successful... Final Value for is appropriate." + "\n\t" + stringName + "=" + stringValue + "\n");
            }
        }

        #endregion Message

        #endregion Private Methods
    }
}
