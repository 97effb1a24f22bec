/*
 * Turns the accessories section of the product XML into product objects held in manager
 * collections. BuilderCompositeAccessories takes the accessories node and a ManagerAccessories. It
 * hands the node, or one of its named children, to three list builders, and each one fills one
 * sub-manager of that same ManagerAccessories. Each list builder creates a fresh definition object
 * per child, lets the matching specialised builder fill it, and adds it under its ProductType
 * name. A child that throws is traced and skipped.
 */
using System;

using System.Xml;
using NUnit.Framework;
using Lannoria.Product.Builder.Xml.Specialization.Accessories;
using Lannoria.Common.Configuration;
using Lannoria.Product.Manager.Accessories;
using Lannoria.Common.Exceptions;
using Lannoria.Common.XmlUtils;
using Lannoria.Product.Definition.Accessories;

namespace Lannoria.Product.Builder.Xml.Composite.Accessories
{
    /// <summary>
    /// Each fixture fetches its node from the file named by ConfigManager's ProductXML and skips
    /// the build when GetNode finds nothing. With no assertions, a test fails only if an exception
    /// escapes buildObject, and per-item failures are already caught inside the builders.
    /// </summary>
    [TestFixture]
    public class BuilderCompositeAccessoriesTest
    {
        [Test]
        public void buildObjectT()
        {
            ManagerAccessories manager = new ManagerAccessories();
            XmlNode Accessories_node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.ACCESSORIES_NODE);

            if (null != Accessories_node)
            {
                BuilderCompositeAccessories compAcc = new BuilderCompositeAccessories(Accessories_node, manager);
                compAcc.buildObject();
            }
        }

        [Test]
        public void buildXmlT() { }
    }

    [TestFixture]
    public class BuilderCompositeCableTest
    {
        [Test]
        public void buildObjectT()
        {
            ManagerCable manager = new ManagerCable();
            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.ACC_CABLE_NODE);

            if (null != node)
            {
                BuilderCompositeCable compAcc = new BuilderCompositeCable(node, manager);
                compAcc.buildObject();
            }
        }

        [Test]
        public void buildXmlT() { }
    }

    [TestFixture]
    public class BuilderCompositeExtensionKitsTest
    {
        [Test]
        public void buildObjectT()
        {
            ManagerExtensionKits manager = new ManagerExtensionKits();
            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.EXTENSIONKITS_NODE);

            if (null != node)
            {
                BuilderCompositeExtensionKits compAcc = new BuilderCompositeExtensionKits(node, manager);
                compAcc.buildObject();
            }
        }

        [Test]
        public void buildXmlT() { }
    }

    [TestFixture]
    public class BuilderCompositeMediaGroupsTest
    {
        [Test]
        public void buildObjectT()
        {
            ManagerMediaGroup manager = new ManagerMediaGroup();
            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.ACC_MEDIA_GROUP_NODE);

            if (null != node)
            {
                BuilderCompositeMediaGroup compAcc = new BuilderCompositeMediaGroup(node, manager);
                compAcc.buildObject();
            }
        }

        [Test]
        public void buildXmlT() { }
    }

    /// <summary>
    /// Top-level accessories builder. It holds no collections itself and only routes parts of its
    /// node into the sub-managers exposed by ManagerAccessories.
    /// </summary>
    internal class BuilderCompositeAccessories : IXmlBuilder
    {
        private XmlNode Accessories_node;
        private ManagerAccessories manager = null;

        internal BuilderCompositeAccessories(XmlNode Accessories_node,
                                             ManagerAccessories manager)
        {
            this.Accessories_node = Accessories_node;
            this.manager = manager;
        }

        #region IXmlBuilder Members

        /// <summary>
        /// Returns null when there is no node. Otherwise it returns the same manager passed to the
        /// constructor, now filled in place, so callers may ignore the return value and read the
        /// manager they hold.
        /// </summary>
        public virtual object buildObject()
        {
            if (null == Accessories_node)
            {
                return null;
            }



            // The media group builder picks its children out of this node; cables and extension
            // kits get their own list node.
            BuilderCompositeMediaGroup mediagroup = new BuilderCompositeMediaGroup(Accessories_node, manager.ManagerMediaGroup);
            mediagroup.buildObject();


            // The indexer yields the first child element with that name, or null when there is
            // none. The cable builder returns at once on null, so an accessories node without a
            // cable list adds no cables and raises nothing.
            BuilderCompositeCable cable = new BuilderCompositeCable(Accessories_node[XmlDefinition.ACC_CABLE_NODE], manager.ManagerCable);
            cable.buildObject();


            BuilderCompositeExtensionKits extensionKits = new BuilderCompositeExtensionKits(Accessories_node[XmlDefinition.EXTENSIONKITS_NODE], manager.ManagerExtensionKits);
            extensionKits.buildObject();

            return manager;
        }

        public virtual XmlNode buildXml()
        {
            XmlNode node = null;
            BuilderCompositeMediaGroup mediaGroup =
                new BuilderCompositeMediaGroup(node, manager.ManagerMediaGroup);

            return mediaGroup.buildXml();
        }
        #endregion
    }

    /// <summary>
    /// Builds one Cable per child of a cable list node. The name check means it must receive the
    /// list element itself, not its parent; any other node yields null and leaves the manager
    /// untouched.
    /// </summary>
    internal class BuilderCompositeCable : IXmlBuilder
    {
        private XmlNode node;
        private ManagerCable manager;
        internal BuilderCompositeCable(XmlNode node, ManagerCable manager)
        { this.node = node; this.manager = manager; }

        public object buildObject()
        {
            if (null == node) { return null; }

            if (XmlDefinition.ACC_CABLE_NODE != node.Name) { return null; }

            // Every child node is passed on without a name filter, unlike the media group loop.
            // Whatever makes BuilderCable or Add throw for a child is caught below.
            foreach (XmlNode subNode in node.ChildNodes)
            {
                Cable cable = new Cable();
                try
                {
                    BuilderCable builderCable = new BuilderCable(subNode, cable);
                    builderCable.buildObject();

                    // The key is read after BuilderCable has run, so it is the ProductType name
                    // taken from the XML. If building throws first, Add is skipped and the
                    // half-filled cable is dropped.
                    manager.Add(cable.ProductType.Name, cable);
                }
                catch (Exception e)
                {
                    string msg = string.Format(ExceptionMessages.EXCEPTION_ERROR, GetType().Name);
                    System.Diagnostics.Trace.Write(msg, e.Message);
                }
            }
            return manager;
        }

        public XmlNode buildXml()
        { return null; }
    }

    /// <summary>
    /// Same pattern as the cable builder, for extension kits. It expects the kits list element
    /// itself, builds one ExtensionKits per child, adds it under its ProductType name, and traces
    /// and skips children that fail.
    /// </summary>
    internal class BuilderCompositeExtensionKits : IXmlBuilder
    {
        private XmlNode node;
        private ManagerExtensionKits manager;
        internal BuilderCompositeExtensionKits(XmlNode node, ManagerExtensionKits manager)
        { this.node = node; this.manager = manager; }

        public object buildObject()
        {
            if (null == node) { return null; }

            if (XmlDefinition.EXTENSIONKITS_NODE != node.Name) { return null; }

            foreach (XmlNode subNode in node.ChildNodes)
            {
                ExtensionKits kits = new ExtensionKits();
                try
                {
                    BuilderExtensionKits builderExtensionKits = new BuilderExtensionKits(subNode, kits);
                    builderExtensionKits.buildObject();

                    manager.Add(kits.ProductType.Name, kits);
                }
                catch (Exception e)
                {
                    string msg = string.Format(ExceptionMessages.EXCEPTION_ERROR, GetType().Name);
                    System.Diagnostics.Trace.Write(msg, e.Message);
                }
            }
            return manager;
        }

        public XmlNode buildXml()
        { return null; }
    }

    /// <summary>
    /// Unlike the cable and kit builders, this one does not check its own node's name. It scans the
    /// children and builds only those named as media groups, so it can be given the whole
    /// accessories node and will pass over the cable and kit lists beside them.
    /// </summary>
    internal class BuilderCompositeMediaGroup : IXmlBuilder
    {
        private XmlNode node;
        private ManagerMediaGroup manager;
        internal BuilderCompositeMediaGroup(XmlNode node, ManagerMediaGroup manager)
        { this.node = node; this.manager = manager; }

        public object buildObject()
        {
            if (null == node) { return null; }

            foreach (XmlNode subNode in node.ChildNodes)
            {
                if (XmlDefinition.ACC_MEDIA_GROUP_NODE == subNode.Name)
                {
                    MediaGroup mg = new MediaGroup();
                    try
                    {
                        BuilderMediaGroup builderMediaGroup = new BuilderMediaGroup(subNode, mg);
                        builderMediaGroup.buildObject();

                        manager.Add(mg.ProductType.Name, mg);
                    }
                    catch (Exception e)
                    {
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
