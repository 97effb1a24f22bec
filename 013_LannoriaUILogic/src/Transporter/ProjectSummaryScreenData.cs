/*
 * Supplies the project summary screen with totals of projects, designs and solutions, and with
 * three configured project guid strings. Reading the total-projects property computes all three
 * totals. The design and solution properties only return the counts that the last such read left
 * in the internal fields, so they must be read after it. For a named user the totals come from the
 * database repository, and a default project is created if the user has none. The user
 * "DefaultUser" is instead counted through LoadProject.
 */
using System;
using System.Collections;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.Project.Persistence;

namespace Lannoria.UILogic.Transporter
{
    [Serializable]
	public class ProjectSummaryScreenData : Transporter_
    {
        /// <summary>
        /// Running totals filled by `datactrlblTotalProjects`; zero until that getter has run.
        /// </summary>
        internal int iDesginCnt;
        internal int iSolutionCnt;
        public Lannoria.Project.Project currentProject;
        /// <summary>
        /// Selects the data source; "DefaultUser" uses LoadProject and any other value queries the
        /// database repository under this id.
        /// </summary>
        public string strUserID = "";

        public ProjectSummaryScreenData()
        {
            iDesginCnt = 0;
            iSolutionCnt = 0;
        }

        public UIData projectSummaryProjUiData = new UIData();
        public UIData projectSummaryDsgnUiData = new UIData();
        public UIData projectSummarySolUiData = new UIData();

        public UIData guidProjectSingleServerUiData = new UIData();
        public UIData guidProjectSanClientTapeAutomationUiData = new UIData();
        public UIData guidProjectLANClientSingleServerUiData = new UIData();

        public UIData datactrlblTotalProjects
        {
            get
            {
                projectSummaryProjUiData.format = EnumDataFormat.DF_INT;
                // Both totals are reset here so repeated reads do not accumulate.
                iDesginCnt = 0;
                iSolutionCnt = 0;
                projectSummaryProjUiData.intData = 0;

                if (!strUserID.Equals("DefaultUser"))
                {
                    ETFDatabasePersistence _repository = new ETFDatabasePersistence();

                    ArrayList s = _repository.FindAllProjects(strUserID);
                    projectSummaryProjUiData.intData = (int)s.Count;

                    //If 0 Project exist. I.e when user logs in for first time, create a default project.
                    if (projectSummaryProjUiData.intData == 0)
                    {
                        // The first read for a user with no projects creates and saves an empty
                        // "Project1", then re-queries, so the reported count becomes the new
                        // total.
                        Lannoria.Project.Project newProject = _repository.Create("", "Project1");
                        _repository.Save(strUserID, newProject);
                        s = _repository.FindAllProjects(strUserID);
                        projectSummaryProjUiData.intData = (int)s.Count;
                    }


                    // Sums the design and solution counts from each project's metadata, for
                    // example projects with 2 and 3 designs give 5.
                    for (int i = 0; i < s.Count; i++)
                    {
                        Lannoria.Project.Persistence.MetaData _data = (Lannoria.Project.Persistence.MetaData)s[i];
                        iDesginCnt += _data.Designs;
                        iSolutionCnt += _data.Solutions;
                    }

                }
                else
                {
                    LoadProject lp = new LoadProject();
                    ArrayList tempProjInfo = lp.GetAllProjectInfo();
                    for (int i = 0; i < tempProjInfo.Count; i++)
                    {
                        Lannoria.Project.Persistence.MetaData _data = (Lannoria.Project.Persistence.MetaData)tempProjInfo[i];
                        iDesginCnt += _data.Designs;
                        iSolutionCnt += _data.Solutions;
                    }
                    // The project count is the number of metadata entries LoadProject returned.
                    projectSummaryProjUiData.intData = tempProjInfo.Count;
                }
                return projectSummaryProjUiData;
            }
        }

        



        public UIData datactrlblTotalDeisgns
        {
           
            get
            {
                projectSummaryDsgnUiData.format = EnumDataFormat.DF_INT;
                projectSummaryDsgnUiData.intData = 0;
                // Returns the count left by the last `datactrlblTotalProjects` read.
                projectSummaryDsgnUiData.intData = iDesginCnt;
                return projectSummaryDsgnUiData;
            }
        }
        public UIData datactrlblTotalSolutions
        {
            
            get
            {
                projectSummarySolUiData.format = EnumDataFormat.DF_INT;
                projectSummarySolUiData.intData = 0;
                // Returns the solution count left by the last `datactrlblTotalProjects` read.
                projectSummarySolUiData.intData = iSolutionCnt;
                return projectSummarySolUiData;
            }
        }

        public UIData datactrProjectSingleServerUiData
        {
            get
            {
                guidProjectSingleServerUiData.format = EnumDataFormat.DF_STRING;
                // The guid string is read from the configuration singleton on every access; the
                // other two guid properties below work the same way.
                guidProjectSingleServerUiData.stringData = Common.Configuration.ConfigManager.Instance().GuidProjectSingleServer;
                return guidProjectSingleServerUiData;
            }


        }

        public UIData datactrProjectSanClientTapeAutomationUiData
        {
            get
            {
                guidProjectSanClientTapeAutomationUiData.format = EnumDataFormat.DF_STRING;
                guidProjectSanClientTapeAutomationUiData.stringData = Common.Configuration.ConfigManager.Instance().GuidProjectSanClientTapeAutomation;
                return guidProjectSanClientTapeAutomationUiData;
            }


        }

        public UIData datactrProjectLANClientSingleServerUiData
        {
            get
            {
                guidProjectLANClientSingleServerUiData.format = EnumDataFormat.DF_STRING;
                guidProjectLANClientSingleServerUiData.stringData = Common.Configuration.ConfigManager.Instance().GuidProjectLANClientSingleServer;
                return guidProjectLANClientSingleServerUiData;
            }


        }
    }

}
