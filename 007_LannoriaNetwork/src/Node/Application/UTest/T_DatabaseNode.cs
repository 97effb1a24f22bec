/*
 * Builds a database node on a server in a SAN and checks that it returns the same definition
 * object. It then queues an event one hour ahead and checks that NextEvent returns that event.
 */
using System;
using NUnit.Framework;
using Lannoria.Product.Definition.Application;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.NetworkTopology;

namespace Lannoria.Network.Node.Application.UTest
{
	/// <summary>
	/// A database node on a server: its definition and the events queued on it.
	/// </summary>
	[TestFixture]
	public class T_DatabaseNode
	{
		[Test]
		public void KeepsItsDefinitionAndQueuedEvents()
		{
			Database definition = new Database();
			definition.ProductType.Name = "Database_Test";
			DatabaseNode database = new DatabaseNode(definition, "Orders", new ServerNode("db host", new SAN("Site")));
			Assert.AreSame(definition, database.DeviceDefinition);

			DateTime now = new DateTime(2026, 1, 1);
			database.Add(database, EnumVerb.BackupStarted, now.AddHours(1));
			// Asked at an earlier time, NextEvent is still expected to return the later queued
			// event.
			NetworkEvent next = database.NextEvent(now);
			Assert.IsNotNull(next);
			Assert.AreEqual(now.AddHours(1), next.DateTime);
		}
	}
}
