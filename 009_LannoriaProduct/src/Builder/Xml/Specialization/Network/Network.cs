/*
 * NUnit fixtures for the networking builders. Each test loads the configured product XML, runs the
 * builder on every entry of one list under /Root/Products/Networking, and then runs it once more
 * on the node at /Root/Products/XYZ. The tests contain no assertions, so each passes unless a call
 * throws.
 */
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Network;
using NUnit.Framework;
using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Specialization.Network
{
	namespace UTest
	{
		[TestFixture]
		public class T_BuilderBridge
		{
			public T_BuilderBridge()
			{
			}
			/// <summary>
			/// Covers the bridge builder by running it on each Bridge element in BridgeList. Only
			/// buildObject is exercised; the result is not checked.
			/// </summary>
			[Test]
			public void buildObjectT()
			{
				System.Xml.XmlDocument			xmlDoc			= new XmlDocument();
				xmlDoc.Load(Lannoria.Common.Configuration.ConfigManager.Instance().ProductXML.FullName);
				System.Xml.XmlNode bridgeNode			= xmlDoc.SelectSingleNode("/Root/Products/Networking/BridgeList");
				// With no BridgeList section in the file, the test returns and passes without
				// building anything.
				if(bridgeNode == null)
					return;
				
				if(bridgeNode.HasChildNodes)
				{
					int childNodeCount						= bridgeNode.ChildNodes.Count;
					System.Xml.XmlNodeList bridgeNodeList	= bridgeNode.SelectNodes ("Bridge");
					for(int index = 0; index < childNodeCount; index++)
					{
						Bridge							bridge						= new Bridge();
						System.Xml.XmlNode bridgeXmlNode			= bridgeNodeList.Item (index);
						BuilderBridge						bridgeBuilder				= new BuilderBridge(bridgeXmlNode, bridge);
						bridgeBuilder.buildObject();
					}
				}
				Bridge									bridge1						= new Bridge();
				// This gives the builder the XYZ node. If no such element exists, the node is
				// null, so the call checks how the builder handles a missing node.
				System.Xml.XmlNode bridgeXmlNodeXYZ					= xmlDoc.SelectSingleNode("/Root/Products/XYZ");
				BuilderBridge								bridgeBuilderXYZ			= new BuilderBridge(bridgeXmlNodeXYZ, bridge1);
				bridgeBuilderXYZ.buildObject();
			}
		}

		[TestFixture]
		public class T_BuilderRouter
		{
			public T_BuilderRouter()
			{
			}
			/// <summary>
			/// Same steps as the bridge test, applied to the Router elements in RouterList and then
			/// to the XYZ node.
			/// </summary>
			[Test]
			public void buildObjectT()
			{
				System.Xml.XmlDocument			xmlDoc			= new XmlDocument();
				xmlDoc.Load(Lannoria.Common.Configuration.ConfigManager.Instance().ProductXML.FullName);
				System.Xml.XmlNode routerNode			= xmlDoc.SelectSingleNode("/Root/Products/Networking/RouterList");
				if(routerNode == null)
					return;
				
				if(routerNode.HasChildNodes)
				{
					int childNodeCount						= routerNode.ChildNodes.Count;
					System.Xml.XmlNodeList routerNodeList	= routerNode.SelectNodes ("Router");
					for(int index = 0; index < childNodeCount; index++)
					{
						Router							router						= new Router();
						System.Xml.XmlNode routerXmlNode			= routerNodeList.Item (index);
						BuilderRouter						routerBuilder				= new BuilderRouter(routerXmlNode, router);
						routerBuilder.buildObject();
					}
				}
				Router									router1						= new Router();
				System.Xml.XmlNode routerXmlNodeXYZ					= xmlDoc.SelectSingleNode("/Root/Products/XYZ");
				BuilderRouter								routerBuilderXYZ			= new BuilderRouter(routerXmlNodeXYZ, router1);
				routerBuilderXYZ.buildObject();
			}
		}

		[TestFixture]
		public class T_BuilderServerLessBackup
		{
			public T_BuilderServerLessBackup()
			{
			}
			/// <summary>
			/// Same steps for the ServerLessBackup entries in ServerLessBackupList, followed by the
			/// XYZ node.
			/// </summary>
			[Test]
			public void buildObjectT()
			{
				System.Xml.XmlDocument			xmlDoc			= new XmlDocument();
				xmlDoc.Load(Lannoria.Common.Configuration.ConfigManager.Instance().ProductXML.FullName);
				System.Xml.XmlNode serverlessbackupNode			= xmlDoc.SelectSingleNode("/Root/Products/Networking/ServerLessBackupList");
				if(serverlessbackupNode == null)
					return;
				
				if(serverlessbackupNode.HasChildNodes)
				{
					int childNodeCount						= serverlessbackupNode.ChildNodes.Count;
					System.Xml.XmlNodeList serverlessbackupNodeList	= serverlessbackupNode.SelectNodes ("ServerLessBackup");
					for(int index = 0; index < childNodeCount; index++)
					{
						ServerlessBackup							serverlessbackup						= new ServerlessBackup();
						System.Xml.XmlNode serverlessbackupXmlNode			= serverlessbackupNodeList.Item (index);
						BuilderServerLessBackup						serverlessbackupBuilder				= new BuilderServerLessBackup(serverlessbackupXmlNode, serverlessbackup);
						serverlessbackupBuilder.buildObject();
					}
				}
				ServerlessBackup							serverlessbackup1						= new ServerlessBackup();
				System.Xml.XmlNode serverlessbackupXmlNodeXYZ					= xmlDoc.SelectSingleNode("/Root/Products/XYZ");
				BuilderServerLessBackup								serverlessbackupBuilderXYZ			= new BuilderServerLessBackup(serverlessbackupXmlNodeXYZ, serverlessbackup1);
				serverlessbackupBuilderXYZ.buildObject();
			}
		}

	}
	
}
