using System;
using System.Collections;

using Lannoria.UILogic.Screens;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.Project.Persistence;

namespace Lannoria.UILogic.Transporter {
   /// <summary>
   /// This class is a data storage of the ManageProjectScreen data.
   /// It is an instance of Transporter_ base, in order to pass data among screens.
   /// </summary>
   [Serializable]
   public class ManageProjectScreenData : Transporter_ {
      //ProjectSummary Datagrids
      public UIData projectSummaryUiData = new UIData();

      //User id
      public string strUserID = String.Empty;

      /// <summary>
      /// Creates an empty holder; the project list is built only when datactrListProjectSummaryInfo
      /// is read, and strUserID must be set before then or the list stays empty.
      /// </summary>
      public ManageProjectScreenData() {
      }

      /// <summary>
      /// Data member for Selected Product list
      /// </summary>
      public UIData datactrListProjectSummaryInfo {
         // Each read rebuilds the list from scratch, so the grid always shows the current store
         // and never holds entries twice from earlier reads.
         get {
            //Set proper format
            projectSummaryUiData.format = EnumDataFormat.DF_PROJECTSUMMARYINFO;

            //Clear previous entry
            projectSummaryUiData.projectSummaryInfoList.Clear();

            //Check if data available in the existing records
            if (strUserID != String.Empty) {

               // The user "DefaultUser" reads projects through LoadProject rather than the
               // database; the comparison is exact and case-sensitive, so any other spelling goes
               // to the database path.
               if (!strUserID.Equals("DefaultUser")) {
                  //Load recent projects info from the database
                  ETFDatabasePersistence persist = new ETFDatabasePersistence();
                  ArrayList infoList = persist.FindAllProjects(strUserID);

                  //Start listing the Available existing projects
                  for (int i = 0; i < infoList.Count; i++) {
                     // Entries are cast straight to MetaData, so any other type in the returned
                     // list throws InvalidCastException; null entries are skipped instead.
                     MetaData info = (MetaData)infoList[i];

                     if (null != info) {
                        //Copy existing record in a new container
                        ProjectSummaryInfo projectSummaryInfo = new ProjectSummaryInfo();
                        projectSummaryInfo.NodeId = info.NodeID;
                        projectSummaryInfo.Name = info.Name;
                        projectSummaryInfo.Description = info.Description;
                        projectSummaryInfo.Creation = info.Creation;
                        projectSummaryInfo.Modified = info.Modified;
                        projectSummaryInfo.Designs = info.Designs;

                        //Add the same is product container list as well
                        projectSummaryUiData.projectSummaryInfoList.Add(projectSummaryInfo);
                     }
                  }
               }
               else {

                  //Load recent projects info from the database
                  LoadProject load = new LoadProject();
                  // Both branches copy the same six fields, so a field added to ProjectSummaryInfo
                  // has to be copied in both loops.
                  ArrayList infoList = load.GetAllProjectInfo();

                  //Start listing the Available existing projects
                  for (int i = 0; i < infoList.Count; i++) {
                     MetaData info = (MetaData)infoList[i];

                     if (null != info) {
                        //Copy existing record in a new container
                        ProjectSummaryInfo projectSummaryInfo = new ProjectSummaryInfo();
                        projectSummaryInfo.NodeId = info.NodeID;
                        projectSummaryInfo.Name = info.Name;
                        projectSummaryInfo.Description = info.Description;
                        projectSummaryInfo.Creation = info.Creation;
                        projectSummaryInfo.Modified = info.Modified;
                        projectSummaryInfo.Designs = info.Designs;

                        //Add the same is product container list as well
                        projectSummaryUiData.projectSummaryInfoList.Add(projectSummaryInfo);
                     }
                  }

               }
            }
            return projectSummaryUiData;
         }
         set {
            // Setting copies the incoming data into the existing holder instead of replacing it,
            // so references to projectSummaryUiData stay valid.
            projectSummaryUiData.Copy(value);
         }
      }

      /// <summary>
      /// Data member for title mapping
      /// </summary>
      public UIData datactrtxtScreenTitle {
         get {
            //Set proper format
            this.ScreenTitle.format = EnumDataFormat.DF_STRING;

            //Set the screen Title
            this.ScreenTitle.stringData = "Manage projects";

            return this.ScreenTitle;
         }
      }
   }
}
