/*
 * Turns backup jobs into ScheduleInfo elements. buildXml walks each ISV node in the given map and
 * each of its jobs, appends one element per job under the parent element it was given, and returns
 * that parent. Each element records the job's name, type, backup window and retention counts, with
 * empty children for the remaining schedule fields.
 */
using System;
using System.Xml;

using Lannoria.Collection;
using Lannoria.SolutionXMLGenerator.Build.Xml.CommonType;
using Lannoria.SolutionXMLGenerator.Definition;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Collection;

namespace Lannoria.SolutionXMLGenerator.Build.Xml.Schedules
{
	/// <summary>
	/// Summary description for BuilderSchedule.
	/// </summary>
	public class BuilderSchedules : BuilderBase
	{
		#region Instance Variables
	
		private XmlNode xmlnode;
		private NodeMap isvMap;
		#endregion
		
		#region Construction
		public BuilderSchedules(XmlNode xmlnode, NodeMap isvMap)
		{
			this.xmlnode = xmlnode;
			this.isvMap = isvMap;
		}
		#endregion
		
		#region Internal Methods

		internal XmlNode buildXml()
		{

			// Two ISV nodes with three jobs each give six ScheduleInfo siblings, ordered by map
			// entry and then by job. An empty map leaves the parent unchanged.
			foreach (ISVNode isvNode in isvMap)
			{
				foreach (Job job in isvNode.Jobs)
				{
					CreatScheduleInfoNode(xmlnode, job);
				}
			}

			return xmlnode;
		}
		#endregion

		#region Helpers
		
		private void CreatScheduleInfoNode(XmlNode parentNode, Job job)
		{

			XmlNode node = AddElementNode(parentNode, NodeNames.ScheduleInfo);

			AddAttribute(node, NodeNames.Name, job.Name);
			AddTextNode(node, NodeNames.BackupStrategy, job.Type.ToString());
		
			
			AddTextNode(node, NodeNames.SamebackupWindow, true.ToString());

			XmlNode xmlnode = AddElementNode(node, NodeNames.BackupWindow);
			AddAttribute(xmlnode, NodeNames.Start, job.Schedule.StartDate.ToString());
			AddAttribute(xmlnode, NodeNames.End, job.Schedule.EndDate.ToString());
		
			// The kept counts are the sizes of the full and incremental rotation lists; for
			// example, four full entries give BackupSetsKept 4.
			AddTextNode(node,NodeNames.BackupSetsKept, job.MediaRetentionManager.Policy.Rotation.Full.Count.ToString());
			AddTextNode(node,NodeNames.PartialsKept, job.MediaRetentionManager.Policy.Rotation.Incremental.Count.ToString());
			AddElementNode(node, NodeNames.PartialsErased);
			xmlnode = AddElementNode(node, NodeNames.BetweenFullBackup);
			AddElementNode(node, NodeNames.DailySchedule);

			AddTextNode(node, NodeNames.ISV, string.Empty);
		}
		/// <summary>
		/// Creates a Day schedule node for the given date.
		/// </summary>
		private void CreateDayNode(XmlNode parentNode, DateTime day)
		{

			XmlNode node = AddElementNode(parentNode, NodeNames.Day);

			AddAttribute(node, NodeNames.Day, day.DayOfWeek.ToString());
			AddAttribute(node, NodeNames.BackupType, string.Empty);
			AddAttribute(node, NodeNames.PercentageChange, string.Empty);
			// Only the hour is kept, so a start at 14:30 is written as 14. The Day attribute holds
			// the weekday name, such as Monday.
			AddAttribute(node, NodeNames.StartTime, day.Hour.ToString());
			AddAttribute(node, NodeNames.EndTime, string.Empty);
			AddAttribute(node, NodeNames.WindowDuration, string.Empty);
		}
		#endregion
	}
}
