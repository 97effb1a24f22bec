/*
 * NUnit fixture that fills a NetworkEventSortedList with events added out of time order and writes
 * the results to trace output; it checks nothing with asserts, so correct order must be read from
 * the printed times.
 */
using System;
using NUnit.Framework;
using Lannoria.Network.Edge;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device.Computer;


namespace Lannoria.Network.Collection.UTest
{
	[TestFixture]
	public class T_NetworkEventSortedList 
	{
		
		[SetUp]
		public void SetUp()
		{
			// Sends trace output to the console so the Verbose lines below can be read.
			Diagnostics.Trace.Listeners.Add( new Diagnostics.TextWriterTraceListener( Console.Out ) ); 
		}

		[Test]
		public void TestOne()
		{
			NetworkEventSortedList eventList = new NetworkEventSortedList();

			eventList.Add( new NetworkEvent( this, new DateTime( 2000, 1, 2 ), EnumVerb.BackupStarted) );
			eventList.Add( new NetworkEvent( this, new DateTime( 2000, 1, 5 ), EnumVerb.BackupStarted ) );
			eventList.Add( new NetworkEvent( this, new DateTime( 2000, 1, 3 ), EnumVerb.BackupStarted ) );
			eventList.Add( new NetworkEvent( this, new DateTime( 2000, 1, 4 ), EnumVerb.BackupStarted ) );
			eventList.Add( new NetworkEvent( this, new DateTime( 2000, 1, 1 ), EnumVerb.BackupStarted ) );
			eventList.Add( new NetworkEvent( this, new DateTime( 2000, 1, 6 ), EnumVerb.BackupStarted ) );

			eventList.UpdateSorting();

			foreach( NetworkEvent evt in eventList )
				Diagnostics.Trace.WriteLine( "Event Time = " + evt.DateTime, Diagnostics.TraceLevel.Verbose );
			
			Diagnostics.Trace.WriteLine( "-----------------------------------------" );

			// Adding marks the list modified, so the next foreach sorts again and this second 2
			// January event sits beside the first; their relative order is not fixed, since
			// ArrayList.Sort is not stable.
			eventList.Add( new NetworkEvent( this, new DateTime( 2000, 1, 2 ), EnumVerb.BackupStarted ) );

			foreach( NetworkEvent evt in eventList )
				Diagnostics.Trace.WriteLine( "Event Time = " + evt.DateTime, Diagnostics.TraceLevel.Verbose );
		}

		[Test]
		public void TestTwo()
		{
			Diagnostics.Trace.WriteLine( "------------------------------", Diagnostics.TraceLevel.Verbose );

			NetworkEventSortedList eventList = new NetworkEventSortedList();
			eventList.Add( new NetworkEvent( this, new DateTime( 2000, 1, 2 ), EnumVerb.BackupStarted ) );
			eventList.Add( new NetworkEvent( this, new DateTime( 2000, 1, 5 ), EnumVerb.BackupStarted ) );
			eventList.Add( new NetworkEvent( this, new DateTime( 2000, 1, 3 ), EnumVerb.BackupStarted ) );
			eventList.Add( new NetworkEvent( this, new DateTime( 2000, 1, 4 ), EnumVerb.BackupStarted ) );
			eventList.Add( new NetworkEvent( this, new DateTime( 2000, 1, 1 ), EnumVerb.BackupStarted ) );
			eventList.Add( new NetworkEvent( this, new DateTime( 2000, 1, 6 ), EnumVerb.BackupStarted ) );
			DateTime d = new DateTime( 2000, 1, 3 );
			// NextEvent sorts the list, skips 1, 2 and 3 January because it wants a strictly later
			// time, and returns the 4 January event. A date with no later event would return null
			// and this line would throw NullReferenceException.
			Diagnostics.Trace.WriteLine( "Event Time = " + eventList.NextEvent( d ).DateTime , Diagnostics.TraceLevel.Verbose );
	
		}

		[TearDown]
		public void CleanUp()
		{

		}
	}
}
