/*
 * NUnit fixture checking that PhysicalConnection objects built from factory connectors report
 * Valid only while connected, and that Connection.ValidationLevel decides whether Connect throws
 * ExceptionConnection for mismatched connector types, genders or protocols. The connection map is
 * an instance field reset by SetUp, while ValidationLevel is reached through the Connection type
 * and is not reset between tests, so the two protocol tests run with whatever levels earlier tests
 * left in place. Failure cases rely on Assert.Fail after Connect, whose assertion exception passes
 * through catch blocks that only catch ExceptionConnection.
 */
using System;

using Lannoria;
using Lannoria.Network.Connector;

using NUnit.Framework;


namespace Lannoria.Network.Connection.UTest
{
	/// <summary>
	/// Summary description for ConnectionUTest.
	/// </summary>
	[Serializable, TestFixture]
	public class ConnectionTest
	{
		/// <summary>
		/// NUnit runs every test of the fixture on one instance, so without the Clear in SetUp this
		/// map would carry connections from one test into the next and the opening count check
		/// would fail.
		/// </summary>
		private ConnectionMap connectionMap = new ConnectionMap();

		[SetUp]
		public void SetUp()
		{
			this.connectionMap.Clear();
		}

		/// <summary>
		/// Each pair joins two connectors of the same type with opposite genders; Valid is expected
		/// false before Connect, true after, false after DisConnect and true again after a second
		/// Connect, so both calls must be repeatable on one connection.
		/// </summary>
		[Test]
		public void BuildConnection()
		{
			// assert empty
			Assert.AreEqual(connectionMap.Count, 0);

			// set up
			Connection connection1 = new PhysicalConnection(
				FactoryConnector.Instance().Create(null, EnumPhysicalConnector.PCI_100MHz, EnumGender.Female),
				FactoryConnector.Instance().Create(null, EnumPhysicalConnector.PCI_100MHz, EnumGender.Male)
				);

			Connection connection2 = new PhysicalConnection(
				FactoryConnector.Instance().Create(null, EnumPhysicalConnector.SCSI_Centronics, EnumGender.Female),
				FactoryConnector.Instance().Create(null, EnumPhysicalConnector.SCSI_Centronics, EnumGender.Male)
				);

			Connection connection3 = new PhysicalConnection(
				FactoryConnector.Instance().Create(null, EnumPhysicalConnector.FC_1GB, EnumGender.Female),
				FactoryConnector.Instance().Create(null, EnumPhysicalConnector.FC_1GB, EnumGender.Male)
				);
		

			// add
			connectionMap.Add(connection1);
			connectionMap.Add(connection2);
			connectionMap.Add(connection3);

			// collection
			Assert.AreEqual(connectionMap.Count, 3);

			// check state
			foreach (Connection connection in connectionMap) 
				Assert.AreEqual(connection.Valid, false);

			// change state
			foreach (Connection connection in connectionMap) 
				connection.Connect();

			// check state
			foreach (Connection connection in connectionMap) 
				Assert.AreEqual(connection.Valid, true);

			// change state
			foreach (Connection connection in connectionMap) 
				connection.DisConnect();

			// check state
			foreach (Connection connection in connectionMap) 
				Assert.AreEqual(connection.Valid, false);

			// change state
			foreach (Connection connection in connectionMap) 
				connection.Connect();

			// check state
			foreach (Connection connection in connectionMap) 
				Assert.AreEqual(connection.Valid, true);
			



		}


		[Test]
		public void ValidationOffButErrorExist()
		{
			// set to none
			Connection.ValidationLevel.Clear();
			// With the level set empty, Connect must accept a PCI female with an Ethernet male and
			// then two male connectors; any ExceptionConnection turns into a test failure.
			try 
			{
				Connection connection = new PhysicalConnection(
					FactoryConnector.Instance().Create(null, EnumPhysicalConnector.PCI_100MHz, EnumGender.Female),
					FactoryConnector.Instance().Create(null, EnumPhysicalConnector.Ethernet_100Mbps, EnumGender.Male)
					);
				connection.Connect();
				Assert.IsTrue(true);
			}
			catch(Exception.ExceptionConnection e) 
			{
				Assert.Fail(e.Message);
			}

			try 
			{
				Connection connection = new PhysicalConnection(
					FactoryConnector.Instance().Create(null, EnumPhysicalConnector.PCI_100MHz, EnumGender.Male),
					FactoryConnector.Instance().Create(null, EnumPhysicalConnector.Ethernet_100Mbps, EnumGender.Male)
					);
				connection.Connect();
				Assert.IsTrue(true);
			}
			catch(Exception.ExceptionConnection e) 
			{
				Assert.Fail(e.Message);
			}
		}
		
		[Test]
		public void ValidationPhysicalOnly()
		{
			// add phy level validation
			Connection.ValidationLevel.Clear();
			// With only Physical validation on, the same two pairs must now make Connect throw
			// ExceptionConnection.
			Connection.ValidationLevel.Add(EnumValidationLevel.Physical);

			// should fail
			try 
			{
				Connection connection = new PhysicalConnection(
					FactoryConnector.Instance().Create(null, EnumPhysicalConnector.PCI_100MHz, EnumGender.Female),
					FactoryConnector.Instance().Create(null, EnumPhysicalConnector.Ethernet_100Mbps, EnumGender.Male)
					);
				// If Connect returns, Assert.Fail below raises NUnit's own exception, which the
				// ExceptionConnection catch does not take, so the test fails.
				connection.Connect();
				// should fail
				Assert.Fail();
			}
			catch(Exception.ExceptionConnection) 
			{
				Assert.IsTrue(true);
			}

			// should fail
			try 
			{
				Connection connection = new PhysicalConnection(
					FactoryConnector.Instance().Create(null, EnumPhysicalConnector.PCI_100MHz, EnumGender.Male),
					FactoryConnector.Instance().Create(null, EnumPhysicalConnector.Ethernet_100Mbps, EnumGender.Male)
					);
				connection.Connect();
				// should fail
				Assert.Fail();
			}
			catch(Exception.ExceptionConnection) 
			{
				Assert.IsTrue(true);
			}

		}

		/// <summary>
		/// Protocol is added without clearing ValidationLevel, so it sits beside any level already
		/// there, such as Physical from ValidationPhysicalOnly if that ran first.
		/// </summary>
		[Test]
		public void ValidationProtocolTestWithError()
		{
			// add protocol level validation
			Connection.ValidationLevel.Add(EnumValidationLevel.Protocol);

			Connector.Connector connector1 = FactoryConnector.Instance().Create(null, EnumPhysicalConnector.PCI_100MHz, EnumGender.Female);
			connector1.Protocols.Add(EnumProtocol.TCP);
			connector1.Protocols.Add(EnumProtocol.IP);
			connector1.Protocols.Add(EnumProtocol.UDP);

			Connector.Connector connector2 = FactoryConnector.Instance().Create(null, EnumPhysicalConnector.PCI_100MHz, EnumGender.Male);
			connector2.Protocols.Add(EnumProtocol.FTP);
			connector2.Protocols.Add(EnumProtocol.IP);
			connector2.Protocols.Add(EnumProtocol.UDP);

			ProtocolMap protocolMap = new ProtocolMap();
			protocolMap.Add(EnumProtocol.FTP);
			protocolMap.Add(EnumProtocol.TCP);
			protocolMap.Add(EnumProtocol.IP);
			protocolMap.Add(EnumProtocol.UDP);

			// should fail as protocol validation is on
			try 
			{
				// The map asks for FTP, TCP, IP and UDP, but connector1 lacks FTP and connector2
				// lacks TCP, so Connect is expected to throw.
				Connection connection = new PhysicalConnection(connector1, connector2, protocolMap);
				connection.Connect();
				// should fail
				Assert.Fail();
			}
			catch(Exception.ExceptionConnection) 
			{
				Assert.IsTrue(true);
			}

			// connectors shouldn't be effected
			Assert.AreEqual(connector1.Protocols.Count, 3);
			Assert.AreEqual(connector2.Protocols.Count, 3);
			// Adding exactly the protocol each connector lacked raises each count from 3 to 4,
			// which shows the failed Connect added nothing to either connector's Protocols.
			connector1.Protocols.Add(EnumProtocol.FTP);
			connector2.Protocols.Add(EnumProtocol.TCP);

			Assert.AreEqual(connector1.Protocols.Count, 4);
			Assert.AreEqual(connector2.Protocols.Count, 4);

		}

		[Test]
		public void ValidationProtocolTestWithOutError()
		{
			// add protocol level validation
			Connection.ValidationLevel.Add(EnumValidationLevel.Protocol);

			Connector.Connector connector1 = FactoryConnector.Instance().Create(null, EnumPhysicalConnector.PCI_100MHz, EnumGender.Female);
			connector1.Protocols.Add(EnumProtocol.FTP);
			connector1.Protocols.Add(EnumProtocol.TCP);
			connector1.Protocols.Add(EnumProtocol.IP);
			connector1.Protocols.Add(EnumProtocol.UDP);

			Connector.Connector connector2 = FactoryConnector.Instance().Create(null, EnumPhysicalConnector.PCI_100MHz, EnumGender.Male);
			connector2.Protocols.Add(EnumProtocol.FTP);
			connector2.Protocols.Add(EnumProtocol.TCP);
			connector2.Protocols.Add(EnumProtocol.IP);
			connector2.Protocols.Add(EnumProtocol.UDP);

			ProtocolMap protocolMap = new ProtocolMap();
			protocolMap.Add(EnumProtocol.FTP);
			protocolMap.Add(EnumProtocol.TCP);
			protocolMap.Add(EnumProtocol.IP);
			protocolMap.Add(EnumProtocol.UDP);

			// should pass as all protocols match
			try 
			{
				// Both connectors carry all four protocols the map lists, so Connect is expected
				// to succeed.
				Connection connection = new PhysicalConnection(connector1, connector2, protocolMap);
				connection.Connect();
				// should pass
				Assert.IsTrue(true);
			}
			catch(Exception.ExceptionConnection e) 
			{
				Assert.Fail(e.Message);
			}

			// connectors shouldn't be effected
			Assert.AreEqual(connector1.Protocols.Count, 4);
			Assert.AreEqual(connector2.Protocols.Count, 4);
			// A new Protocol instance is passed, so the drop from 4 to 3 expects Remove to match
			// protocols by value rather than by reference.
			connector1.Protocols.Remove( new Protocol(EnumProtocol.FTP));
			connector2.Protocols.Remove( new Protocol(EnumProtocol.TCP));

			Assert.AreEqual(connector1.Protocols.Count, 3);
			Assert.AreEqual(connector2.Protocols.Count, 3);

		}
		[TearDown]
		public void TearDown(){}

	}
}
