/*
 * Turns each schedule-info element under a node into a ScheduleType and appends it to the caller's
 * ScheduleTypeCollection, which is filled in place and returned. BuildScheduleInfo copies the name
 * attribute and sub-node values onto the schedule. It also fills nested parts: the backup window,
 * the partial-erase and between-full-backup settings, the daily schedule and the volume list.
 * GetDailySchedule turns each day element into a DailySchedule. An absent optional sub-element
 * leaves that part of the schedule as it was created.
 */
using System;
using System.Xml;
using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Definition.Nodes.Schedules;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization;

namespace Lannoria.SolutionFeeder.Builder.Xml.Composite.Schedules
{
	/// <summary>
	/// Summary description for BuilderSchedules.
	/// </summary>
	public class BuilderSchedules
	{
		public BuilderSchedules(XmlNode node,ScheduleTypeCollection scheduleCollection)
		{
			this.node = node;
			this.scheduleCollection = scheduleCollection;
		}

		// fields

		private XmlNode node;
		private ScheduleTypeCollection scheduleCollection;

		/// <summary>
		/// Returns null if the node or target collection is missing. Otherwise schedules are added
		/// in document order.
		/// </summary>
		public ScheduleTypeCollection buildObject()
		{
			if(this.node == null)
				return null;
			if(this.scheduleCollection == null)
				return null;

			XmlNode childNode;
			ScheduleType schedule;
			// iterate through all the scheduleInfo notes and build ScheduleType type and add to 
			// ScheduleCollection
			XmlNodeList nodeList = node.SelectNodes(XmlDefinition.SCHEDULEINFO_NODE);
			int count = nodeList.Count;
			for(int i=0;i<count;i++)
			{
				childNode = nodeList.Item(i);
				schedule = new ScheduleType();
				// BuildScheduleInfo returns true on its only path, so each schedule-info element
				// that does not throw adds one schedule.
				bool returnValue = BuildScheduleInfo(childNode,schedule);
				if (returnValue)
					scheduleCollection.Add(schedule);
			}
			return scheduleCollection;
		}


		// Private methods

		private bool BuildScheduleInfo(XmlNode scheduleInfoNode,ScheduleType schedule)
		{
			// Attribute
			schedule.Name = Definitions.getAttributeValue(scheduleInfoNode,XmlDefinition.NAME_ATTRIBUTE);

			// Sub-node values arrive as strings from Definitions.GetSubNodeValue. Only
			// SamebackupWindow, BackupSetsKept and the Count fields are converted, through
			// Definitions.ToBoolean and ToInt, and those helpers decide how missing or malformed
			// text turns out.
			schedule.BackupStrategy = Definitions.GetSubNodeValue(scheduleInfoNode,XmlDefinition.BACKUPSTRATEGY_NODE);
			schedule.SamebackupWindow = Definitions.ToBoolean(Definitions.GetSubNodeValue(scheduleInfoNode,XmlDefinition.SAMEBACKUP_WINDOW_NODE));

			// BACKUPWINDOW
			XmlNode backupWindowNode = scheduleInfoNode.SelectSingleNode(XmlDefinition.BACKUP_WINDOW_NODE);
			// BackupWndow, PartialsErased and BetweenFullBackup are written into directly, so a
			// new ScheduleType must already hold these objects.
			if (backupWindowNode != null)
			{
				schedule.BackupWndow.Start = Definitions.getAttributeValue(backupWindowNode,XmlDefinition.START_ATTRIBUTE);
				schedule.BackupWndow.End = Definitions.getAttributeValue(backupWindowNode,XmlDefinition.END_ATTRIBUTE);
				schedule.BackupWndow.WindowDuration = Definitions.getAttributeValue(backupWindowNode,XmlDefinition.WINDOW_DURATION_ATTRIBUTE);
			}

			schedule.RestoreThreshold = Definitions.GetSubNodeValue(scheduleInfoNode,XmlDefinition.RESTORE_THRESHOLD_NODE);
			schedule.BackupSetsKept = Definitions.ToInt(Definitions.GetSubNodeValue(scheduleInfoNode,XmlDefinition.BACKUP_SETS_KEPT_NODE));
			schedule.PartialsKept = Definitions.GetSubNodeValue(scheduleInfoNode,XmlDefinition.PARTIALS_KEPT_NODE)	;

			
			// PARTIALS_ERASED
			XmlNode partialsErasedNode = scheduleInfoNode.SelectSingleNode(XmlDefinition.PARTIALS_ERASED_NODE);
			if (partialsErasedNode != null)
			{
				schedule.PartialsErased.Type = Definitions.getAttributeValue(partialsErasedNode,XmlDefinition.TYPE_ATTRIBUTE);
				schedule.PartialsErased.Count = Definitions.ToInt(Definitions.getAttributeValue(partialsErasedNode,XmlDefinition.COUNT_ATTRIBUTE));
			}

			// BETWEEN_FULL_BACKUP
			XmlNode BetweenFullBackupNode = scheduleInfoNode.SelectSingleNode(XmlDefinition.BETWEEN_FULL_BACKUP_NODE);
			if (BetweenFullBackupNode != null)
			{
				schedule.BetweenFullBackup.Type = Definitions.getAttributeValue(BetweenFullBackupNode,XmlDefinition.TYPE_ATTRIBUTE);
				schedule.BetweenFullBackup.Count = Definitions.ToInt(Definitions.getAttributeValue(BetweenFullBackupNode,XmlDefinition.COUNT_ATTRIBUTE));
			}

			// DAILY_SCHEDULE
			XmlNode dailyScheduleNode = scheduleInfoNode.SelectSingleNode(XmlDefinition.DAILY_SCHEDULE_NODE);
			if (dailyScheduleNode != null)
			{
				// A daily-schedule element with no day children leaves DailySchedule as it was.
				XmlNodeList dayList = dailyScheduleNode.SelectNodes(XmlDefinition.DAY_NODE);
				if (dayList.Count > 0)
				{
					GetDailySchedule(dayList,schedule.DailySchedule);
				}
			}

			// ISV
			schedule.ISV = Definitions.GetSubNodeValue(scheduleInfoNode,XmlDefinition.ISV_NODE);

			// VOLUMES
			XmlNodeList volumesList = scheduleInfoNode.SelectNodes(XmlDefinition.VOLUMES_NODE);
			// Each volumes element found adds one string from Definitions.getNodeValue, in
			// document order. None found adds nothing.
			for(int i=0;i<volumesList.Count;i++)
			{
				string nodeValue = Definitions.getNodeValue(volumesList[i]);
				schedule.Volumes.Add(nodeValue);
			}

			return true;
		}

		/// <summary>
		/// Builds one DailySchedule per day element from its attributes and appends it to the given
		/// collection. The collection is checked on each pass, so when it is null the days are
		/// parsed but stored nowhere. The bool result is true on every path and the caller does not
		/// read it.
		/// </summary>
		private bool GetDailySchedule(XmlNodeList dayList, DailyScheduleCollection dailyScheduleCollection)
		{
			int count = dayList.Count;
			for(int i=0;i<count;i++)
			{
				DailySchedule daily = new DailySchedule();
				if (daily != null)
				{
					daily.Day = Definitions.getAttributeValue(dayList[i],XmlDefinition.DAY_NODE);
					daily.BackupType = Definitions.getAttributeValue(dayList[i],XmlDefinition.BACKUPTYPE_ATTRIBUTE);
					daily.PercentChange = (float)Definitions.ToDouble(Definitions.getAttributeValue(dayList[i],XmlDefinition.PERCENTAGE_CHANGE_ATTRIBUTE));
					daily.Data = (float)Definitions.ToDouble(Definitions.getAttributeValue(dayList[i],XmlDefinition.DATA_ATTRIBUTE));
					daily.StartTime = Definitions.getAttributeValue(dayList[i],XmlDefinition.START_TIME_ATTRIBUTE);
					daily.EndTime = Definitions.getAttributeValue(dayList[i],XmlDefinition.END_TIME_ATTRIBUTE);
					daily.WindowDuration = Definitions.getAttributeValue(dayList[i],XmlDefinition.WINDOW_DURATION_ATTRIBUTE);
					if (dailyScheduleCollection != null)
						dailyScheduleCollection.Add(daily);
				}
			}
			return true;
		}
	}
}
