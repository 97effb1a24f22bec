/*
 * Read-only record of one network event: its source object, its time and its EnumVerb, all fixed
 * by the constructor.
 */
using System;
using Lannoria.Network.Connection;
using Lannoria.Network.Collection;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.Network.Node.NetworkTopology;

namespace Lannoria.Network
{
	[Serializable]
	public class NetworkEvent
	{
		private object source;
		private DateTime datetime;
		private EnumVerb verb;
		
		public NetworkEvent( object source, DateTime datetime, EnumVerb verb )
		{
			this.source = source;
			this.datetime = datetime;
			this.verb = verb;
		}

		#region Public Properties
		public object Source 
		{
			get{return this.source;}
		}

		public DateTime DateTime
		{
			get{ return this.datetime;}
		}

		public EnumVerb Verb
		{
			get{ return this.verb;}
		}
		#endregion

		/// <summary>
		/// Appends each part in turn, giving text like "BackupStarted,  [time], " followed by the
		/// source's own ToString.
		/// </summary>
		public override string ToString()
		{
			string me = "N/A";
			if( this.Verb != null )
			{
				me = this.Verb.ToString() + ", " ;
			}
			if( this.DateTime != null )
			{
				me = me + " [" + this.DateTime.ToString() + "], ";
			}

			if( this.Source != null )
			{
				me = me + this.Source.ToString();
			}
			return me;
		}
	}
}
