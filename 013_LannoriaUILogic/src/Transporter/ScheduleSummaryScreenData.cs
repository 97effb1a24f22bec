/*
 * Fills the schedule summary list with one row per path of every job of every ISV on each server
 * under Network.Node. A row holds the job's GUID and name, the path's FromVolume name, its
 * grandparent's name as location, its used size with units, and the job type. The same
 * scheduleUiData object is cleared and refilled on each read; an exception stops the walk, is
 * traced, and leaves the rows already added.
 */
using System;
using Lannoria.Common.Enum;
using Lannoria.Network;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Collection;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Volume;
using Lannoria.Schedule;
using Lannoria.Project;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.Diagnostics;

namespace Lannoria.UILogic.Transporter
{
    [Serializable]
    public class ScheduleSummaryScreenData : Transporter.Transporter_
    {
        #region public variables

        /// <summary>
        /// Its Node is searched for servers, so it must be set before the list is read.
        /// </summary>
        public Network.Network Network;

        #endregion

        #region variables
        /// <summary>
        /// One shared instance: each read of datactrListScheduleInfo refills and returns this same
        /// object.
        /// </summary>
        public UIData scheduleUiData = new UIData();
        public UIData scheduleDeleteUiData = new UIData();
        #endregion

        #region DataAccessToCTR

        #region screenTitle
        public UIData datactrtxtScreenTitle
        {
            get
            {
                ScreenTitle.format = EnumDataFormat.DF_STRING;
                // Writes into the inherited ScreenTitle and returns it, e.g. a project named P
                // gives "P: System: Schedule".
                ScreenTitle.stringData = Project.Name +
                    ": " + "System" + ": " + "Schedule";

                return ScreenTitle;
            }
        }
        #endregion


        #region data to fill the list ctr
        public UIData datactrListScheduleInfo
        {
            get
            {
                try
                {
                    scheduleUiData.format = EnumDataFormat.DF_SCHEDULEINFO;
                    scheduleUiData.scheduleInfoList.Clear();

                    //
                    // Get all Nodes of SERVER
                    //

                    NodeMap serverNodeMap = Project.GetNodes(EnumNetworkNodeNames.ServerNode, Network.Node);

                    foreach (ComputerNode _serverNode in serverNodeMap)
                    {
                        //
                        // Get all ISVs connected to the SERVER.
                        //
                        foreach (ISVNode _isvNode in _serverNode.ISV)
                        {
                            //
                            // Get all JOBs connected to the SERVER.
                            //
                            foreach (Job _job in _isvNode.Jobs)
                            {
                                //
                                // get all Destination volumes connected to ISVctr
                                //
                                foreach (Path _path in _job.Paths)
                                {
                                    // The row's volume is the path's FromVolume; its Parent.Parent
                                    // supplies the Location name.
                                    VolumeNode _volDest = _path.FromVolume;

                                    ScheduleInfo tempInfo = new ScheduleInfo();
                                    tempInfo.NodeId = _job.GUID.ToString();
                                    tempInfo.JobName = _job.Name;
                                    tempInfo.Location = _volDest.Parent.Parent.Name;
                                    tempInfo.VolumeName = _volDest.Name;

                                    // Size text is the value followed directly by the multiplier
                                    // symbol and unit symbol with no spaces, e.g. 100 with symbols
                                    // G and B gives "100GB".
                                    double tempVol = _volDest.UsedSize.Value;

                                    string sizeStr = tempVol.ToString();
                                    sizeStr += _volDest.UsedSize.Multiplier.Symbol;
                                    sizeStr += _volDest.UsedSize.UnitSymbol;

                                    tempInfo.VolumeSize = sizeStr;
                                    // TapeRotation and Type both get the job's type name.
                                    tempInfo.TapeRotation = _job.Type.ToString();
                                    tempInfo.Type = _job.Type.ToString();

                                    scheduleUiData.scheduleInfoList.Add(tempInfo);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception ends the whole walk; rows added before it remain in the
                    // returned list.
                    Trace.WriteLine("Exception in class: " + this.GetType().ToString());
                    Trace.WriteLine(e.Message);
                }

               

                return scheduleUiData;
            }
            // Copies the incoming value into the shared object instead of replacing it, so
            // references to scheduleUiData stay valid.
            set { scheduleUiData.Copy(value); }
        }
        #endregion

  

        #endregion

    }
}
