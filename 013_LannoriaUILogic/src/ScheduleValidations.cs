/*
 * Keeps every job in a project to one environment type and checks which server may take a job.
 * GetOldJobType reads that type from the first job it finds on a computer node in the topology.
 * IsValidJobType and IsValidServer both start from that type, and both accept the request while
 * the topology holds no job yet.
 */
using System;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node;

namespace Lannoria.UILogic
{
	/// <summary>
	/// Summary description for ScheduleValidations.
	/// </summary>
	public class ScheduleValidations
	{
		public ScheduleValidations()
		{
		}

		public bool IsValidServer(TopologyNode topology,string serverName)
		{
			if(topology == null)
			{
				return false;
			}
			if(string.Empty == serverName)
			{
				return false;
			}
			
			// jobType stays 0 unless GetOldJobType finds a job.
			Network.EnumEnvironmentType jobType = 0;
			bool isValid = GetOldJobType(topology,ref jobType);
			if (isValid == false)
			{
				return true;
			}
			// When the stored type is LAN, any server name is accepted without searching for it.
			if(jobType == Network.EnumEnvironmentType.LAN)
			{
				return true;
			}
			// For other types, the named server must already run a job of the stored type. For
			// example, with SAN jobs on server A, asking for A returns true, and asking for B,
			// which has no jobs, returns false.
			foreach(Lannoria.Network.Node.Node node in topology.Devices)
			{
				if(node is ComputerNode)
				{
					ComputerNode server = (ComputerNode) node;
					if(server.Name.Equals(serverName))
					{
						foreach(ISVNode serverISV in server.ISV)
						{
							foreach(Job serverJob in serverISV.Jobs)
							{
								if(jobType.Equals(serverJob.EnumEnvironmentType))
								{
									return true;
								}
							}
						}
					}
				}
			}
			
			return false;
		}

		/// <summary>
		/// When the project already holds jobs of another type, returns false and errMsg tells why.
		/// </summary>
		public bool IsValidJobType(TopologyNode topology,Network.EnumEnvironmentType jobType,ref string errMsg)
		{
			errMsg = string.Empty;
			if(topology == null)
			{
				return false;
			}
			// Only the existing type matters here; a new job is accepted exactly when it matches
			// it.
			Network.EnumEnvironmentType dummyJobType = 0;
			bool isValid = GetOldJobType(topology,ref dummyJobType);
			if(isValid == false)
			{
				return true;
			}
			if(dummyJobType.Equals(jobType))
			{
				return true;
			}
			// Only DAS, SAN and LAN have a message. For any other stored type, and for a null
			// topology, errMsg stays empty while the result is false.
			if(dummyJobType.Equals(Network.EnumEnvironmentType.DAS))
			{
				errMsg = "Error - Only one backup type can be defined per project. All DAS jobs must be assigned to same server";
			}
			else if(dummyJobType.Equals(Network.EnumEnvironmentType.SAN))
			{
				errMsg = "Error - Only one backup type can be defined per project. Multiple jobs can be assigned to same SAN server";
			}
			else if(dummyJobType.Equals(Network.EnumEnvironmentType.LAN))
			{
				errMsg = "Error - Only one backup type can be defined per project. Multiple jobs can be assigned to same LAN server";
			}
			return false;

		}

		/// <summary>
		/// Scans the devices in order and stops at the first job of the first computer node whose
		/// ISVs hold one, writing that job's type to jobType and returning true. If no job exists
		/// anywhere, jobType is left as passed and the result is false.
		/// </summary>
		public bool GetOldJobType(TopologyNode topology,ref Network.EnumEnvironmentType jobType)
		{
			if(topology == null)
			{
				return false;
			}
			foreach(Lannoria.Network.Node.Node node in topology.Devices)
			{
				if(node is ComputerNode)
				{
					ComputerNode server = (ComputerNode) node;
					foreach(ISVNode serverISV in server.ISV)
					{
						foreach(Job serverJob in serverISV.Jobs)
						{
							jobType = serverJob.EnumEnvironmentType;
							return true;
						}
					}
				}
			}
			return false;
		}
	}
}
