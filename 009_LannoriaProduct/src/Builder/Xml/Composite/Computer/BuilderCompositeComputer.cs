/*
 * Turns the computer section of the product XML into server, NAS server, disk drive controller,
 * blade and workstation objects kept in manager collections. BuilderCompositeComputer checks that
 * it holds the computer element. It then passes that same element, with one sub-manager of its
 * ManagerComputer, to a builder for each kind. Each of those builders scans the element's
 * children, builds only those whose name marks its kind, and adds each result under its
 * ProductType name. A child that fails is traced and skipped.
 */
using System;

using System.Xml;
using NUnit.Framework;
using Lannoria.Product.Manager.Computer;
using Lannoria.Common.Configuration;
using Lannoria.Common.Exceptions;
using Lannoria.Common.XmlUtils;
using Lannoria.Diagnostics;

namespace Lannoria.Product.Builder.Xml.Composite.Computer
{
    /// <summary>
    /// Fixtures pass as long as nothing escapes buildObject. When GetNode returns null for a
    /// section, the test does nothing.
    /// </summary>
    [TestFixture]
    public class BuilderCompositeBladeTest
    {
        [Test]
        public void buildObjectT()
        {
            ManagerBlade manager = new ManagerBlade();
            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.BLADE_SERVER_NODE);

            if (null != node)
            {
                BuilderCompositeBlade compCOMPUT = new BuilderCompositeBlade(node, manager);
                compCOMPUT.buildObject();
            }
        }

        [Test]
        public void buildXmlT() { }
    }

    [TestFixture]
    public class BuilderCompositeComputerTest
    {
        [Test]
        public void buildObjectT()
        {
            ManagerComputer manager = new ManagerComputer();
            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.COMPUTER_NODE);

            if (null != node)
            {
                BuilderCompositeComputer compCOMPUT = new BuilderCompositeComputer(node, manager);
                compCOMPUT.buildObject();
            }
        }

        [Test]
        public void buildXmlT() { }
    }

    [TestFixture]
    public class BuilderCompositeDiskDriveControllerTest
    {
        [Test]
        public void buildObjectT()
        {
            ManagerDiskDriveController manager = new ManagerDiskDriveController();
            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.DISK_DRIVE_CONTROLLER_NODE);

            if (null != node)
            {
                BuilderCompositeDiskDriveController compCOMPUT = new BuilderCompositeDiskDriveController(node, manager);
                compCOMPUT.buildObject();
            }
        }

        [Test]
        public void buildXmlT() { }
    }

    [TestFixture]
    public class BuilderCompositeNasServerTest
    {
        [Test]
        public void buildObjectT()
        {
            ManagerNasServer manager = new ManagerNasServer();
            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.NAS_SERVER_NODE);

            if (null != node)
            {
                BuilderCompositeNasServer compCOMPUT = new BuilderCompositeNasServer(node, manager);
                compCOMPUT.buildObject();
            }
        }

        [Test]
        public void buildXmlT() { }
    }

    [TestFixture]
    public class BuilderCompositeServerTest
    {
        [Test]
        public void buildObjectT()
        {
            ManagerServer manager = new ManagerServer();
            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.SERVER_NODE);

            if (null != node)
            {
                BuilderCompositeServer compCOMPUT = new BuilderCompositeServer(node, manager);
                compCOMPUT.buildObject();
            }
        }

        [Test]
        public void buildXmlT() { }
    }

    [TestFixture]
    public class BuilderCompositeWorkstationTest
    {
        [Test]
        public void buildObjectT()
        {
            ManagerWorkstation manager = new ManagerWorkstation();
            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.WORKSTATION_NODE);

            if (null != node)
            {
                BuilderCompositeWorkstation compCOMPUT = new BuilderCompositeWorkstation(node, manager);
                compCOMPUT.buildObject();
            }
        }

        [Test]
        public void buildXmlT() { }
    }

    /// <summary>
    /// Builds blades by picking children named as blade servers and ignoring all other children, so
    /// it can share the computer element with the other builders.
    /// </summary>
    internal class BuilderCompositeBlade : IXmlBuilder
    {
        private XmlNode node;
        private ManagerBlade manager;
        internal BuilderCompositeBlade(XmlNode node, ManagerBlade manager)
        { this.node = node; this.manager = manager; }

        public object buildObject()
        {
            // Returns null only when there is no node; with a node it returns the manager even
            // when no child matched.
            if (null == node) { return null; }

            foreach (XmlNode subNode in node.ChildNodes)
            {
                if (XmlDefinition.BLADE_SERVER_NODE == subNode.Name)
                {
                    // A new Blade for each matching child keeps a failed build from carrying state
                    // into the next one.
                    Definition.Computer.Blade cpu = new Definition.Computer.Blade();
                    try
                    {
                        Specialization.Computer.BuilderBlade builderBlade =
                    new Specialization.Computer.BuilderBlade(subNode, cpu);
                        builderBlade.buildObject();
                        // The success line is traced before Add, so it appears even when Add
                        // itself then throws, and that failure still goes through the catch below.
                        Trace.WriteLine("Succesfully Build " + cpu.ProductType.Name, TraceLevel.Info);
                        manager.Add(cpu.ProductType.Name, cpu);

                    }

                    catch (Exception ex)
                    {
                        // Failures here go through the Trace that takes a TraceLevel, as three
                        // error lines: the message, the product name where the child has one, then
                        // the stack trace. The other builders instead write the formatted
                        // EXCEPTION_ERROR text.
                        Trace.WriteLine(ex.Message, TraceLevel.Error);
                        // Runs inside the catch; a missing ProductInfo or ProductName is traced
                        // as an empty product ID so the blade loop goes on.
                        Trace.WriteLine("Product ID : " + (subNode["ProductInfo"] != null && subNode["ProductInfo"]["ProductName"] != null ? subNode["ProductInfo"]["ProductName"].InnerText : string.Empty), TraceLevel.Error);
                        Trace.WriteLine(ex.StackTrace, TraceLevel.Error);
                    }
                }
            }
            return manager;
        }

        public XmlNode buildXml()
        { return null; }
    }

    /// <summary>
    /// Dispatcher for the computer section. All five kind builders read the same element and write
    /// into sub-managers of the manager passed in.
    /// </summary>
    internal class BuilderCompositeComputer : IXmlBuilder
    {
        private XmlNode Computer_node;
        private ManagerComputer manager = null;

        internal BuilderCompositeComputer(XmlNode Computer_node,
                                          ManagerComputer manager)
        {
            this.Computer_node = Computer_node;
            this.manager = manager;
        }

        #region IXmlBuilder Members

        public virtual object buildObject()
        {
            if (null == Computer_node)
            {
                return null;
            }
            // Only the computer element itself is accepted; any other node returns null before any
            // sub-manager is touched.
            if (XmlDefinition.COMPUTER_NODE != Computer_node.Name)
            {
                return null;
            }
            // Each builder gets the whole computer element and filters the children it wants by
            // name itself.
            BuilderCompositeServer server = new BuilderCompositeServer(Computer_node, manager.ManagerServer);
            server.buildObject();

            BuilderCompositeNasServer nasServer = new BuilderCompositeNasServer(Computer_node, manager.ManagerNasServer);
            nasServer.buildObject();

            BuilderCompositeDiskDriveController diskDriveController = new BuilderCompositeDiskDriveController(Computer_node, manager.ManagerDiskDriveController);
            diskDriveController.buildObject();


            BuilderCompositeBlade blades = new BuilderCompositeBlade(Computer_node, manager.ManagerBlade);
            blades.buildObject();

            BuilderCompositeWorkstation workstation = new BuilderCompositeWorkstation(Computer_node, manager.ManagerWorkstation);
            workstation.buildObject();


            return manager;
        }
        /// <summary>
        /// Calls the server and NAS builders' buildXml and discards their results. It returns the
        /// disk drive controller builder's buildXml, which returns null as written below.
        /// </summary>
        public virtual XmlNode buildXml()
        {
            XmlNode node = null;
            BuilderCompositeServer serv =
     new BuilderCompositeServer(node, manager.ManagerServer);
            serv.buildXml();


            XmlNode nasNode = null;
            BuilderCompositeNasServer nasServer =
     new BuilderCompositeNasServer(nasNode, manager.ManagerNasServer);
            nasServer.buildXml();


            XmlNode driveNode = null;
            BuilderCompositeDiskDriveController diskDriCont =
            new BuilderCompositeDiskDriveController(driveNode, manager.ManagerDiskDriveController);

            return diskDriCont.buildXml();
        }
        #endregion
    }
    /// <summary>
    /// Unlike the blade builder, this one first requires the computer element itself and returns
    /// null for any other node. It then builds a DiskDriveController for each child named as a disk
    /// drive controller.
    /// </summary>
    internal class BuilderCompositeDiskDriveController : IXmlBuilder
    {
        private XmlNode node;
        private ManagerDiskDriveController manager;
        internal BuilderCompositeDiskDriveController(XmlNode node, ManagerDiskDriveController manager)
        { this.node = node; this.manager = manager; }

        public object buildObject()
        {
            if (null == node) { return null; }

            if (XmlDefinition.COMPUTER_NODE != node.Name) { return null; }

            foreach (XmlNode subNode in node.ChildNodes)
            {
                if (XmlDefinition.DISK_DRIVE_CONTROLLER_NODE == subNode.Name)
                {
                    Definition.Computer.DiskDriveController cpu = new Definition.Computer.DiskDriveController();
                    try
                    {
                        Specialization.Computer.BuilderDiskDriveController builderServer =
                            new Specialization.Computer.BuilderDiskDriveController(subNode, cpu);
                        builderServer.buildObject();

                        // Keyed by the ProductType name the specialised builder set. If that build
                        // throws, Add is skipped and only this child is lost.
                        manager.Add(cpu.ProductType.Name, cpu);
                    }
                    catch (Exception e)
                    {
                        // Same reporting as the other list builders: the formatted text names this
                        // type, and the exception message is passed as Trace.Write's category
                        // argument.
                        string msg = string.Format(ExceptionMessages.EXCEPTION_ERROR, GetType().Name);
                        System.Diagnostics.Trace.Write(msg, e.Message);
                    }
                }
            }
            return manager;
        }

        public XmlNode buildXml()
        { return null; }
    }
}
