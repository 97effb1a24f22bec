/*
 * Turns the application section of the product XML into ISV, database, OBDR and software objects
 * stored in manager collections. BuilderCompositeApplication looks up each list element by name
 * under its node. It gives that element, with the matching sub-manager of its ManagerApplication,
 * to one list builder. Each list builder checks it got the right list element, builds one
 * definition object per child with the matching specialised builder, and adds it under its
 * ProductType name. Children that throw are traced and skipped.
 */
using System;

using System.Xml;
using NUnit.Framework;
using Lannoria.Product.Manager.Application;
using Lannoria.Common.Configuration;
using Lannoria.Product.Builder.Xml.Specialization.Application;
using Lannoria.Common.Exceptions;
using Lannoria.Common.XmlUtils;
using Lannoria.Product.Definition.Application;

namespace Lannoria.Product.Builder.Xml.Composite.Application
{
    /// <summary>
    /// These fixtures pass as long as buildObject throws nothing. If a section is absent from the
    /// configured product file, GetNode returns null and the test does nothing.
    /// </summary>
    [TestFixture]
    public class BuilderCompositeApplicationTest
    {
        [Test]
        public void buildObjectT()
        {
            ManagerApplication manager = new ManagerApplication();
            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.APPLICATION_NODE);

            if (null != node)
            {
                BuilderCompositeApplication compApplication =
                    new BuilderCompositeApplication(node, manager);
                compApplication.buildObject();
            }
        }

        [Test]
        public void buildXmlT() { }
    }

    [TestFixture]
    public class BuilderCompositeDatabaseTest
    {
        [Test]
        public void buildObjectT()
        {
            ManagerDatabase manager = new ManagerDatabase();
            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.DATABASE_LIST_NODE);

            if (null != node)
            {
                BuilderCompositeDatabase compDB = new BuilderCompositeDatabase(node,
                                                             manager);
                compDB.buildObject();
            }
        }

        [Test]
        public void buildXmlT() { }
    }

    [TestFixture]
    public class BuilderCompositeISVTest
    {
        [Test]
        public void buildObjectT()
        {
            ManagerISV manager = new ManagerISV();
            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.ISV_LIST_NODE);

            if (null != node)
            {
                BuilderCompositeISV compAPP = new BuilderCompositeISV(node, manager);
                compAPP.buildObject();
            }
        }

        [Test]
        public void buildXmlT() { }
    }

    [TestFixture]
    public class BuilderCompositeOBDRTest
    {
        [Test]
        public void buildObjectT()
        {
            ManagerOBDR manager = new ManagerOBDR();
            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.OBDR_LIST_NODE);

            if (null != node)
            {
                BuilderCompositeOBDR compAPP = new BuilderCompositeOBDR(node, manager);
                compAPP.buildObject();
            }
        }

        [Test]
        public void buildXmlT() { }
    }

    [TestFixture]
    public class BuilderCompositeSoftwareTest
    {
        [Test]
        public void buildObjectT()
        {
            ManagerSoftware manager = new ManagerSoftware();
            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.SOFTWARE_LIST_NODE);

            if (null != node)
            {
                BuilderCompositeSoftware compAPP = new BuilderCompositeSoftware(node, manager);
                compAPP.buildObject();
            }
        }

        [Test]
        public void buildXmlT() { }
    }

    /// <summary>
    /// Routes the four application lists into the sub-managers of one ManagerApplication, each list
    /// found by its own element-name lookup under the application node.
    /// </summary>
    internal class BuilderCompositeApplication : IXmlBuilder
    {
        private XmlNode Application_node;
        private ManagerApplication manager = null;

        internal BuilderCompositeApplication(XmlNode Application_node,
                                             ManagerApplication manager)
        {
            this.Application_node = Application_node;
            this.manager = manager;
        }

        #region IXmlBuilder Members

        /// <summary>
        /// Returns null without a node, else the constructor's manager after all four list builders
        /// have filled it. The list builders' own return values are ignored, so a list they reject
        /// leaves no sign here.
        /// </summary>
        public virtual object buildObject()
        {
            if (null == Application_node)
            {
                return null;
            }

            // XmlNode's string indexer returns the first child element with that name, or null.
            // The list builders return early on null, so an absent list simply adds nothing.
            XmlNode isvNode = Application_node[XmlDefinition.ISV_LIST_NODE];
            BuilderCompositeISV isvs = new BuilderCompositeISV(isvNode, manager.ManagerISV);
            isvs.buildObject();

            XmlNode databaseNode = Application_node[XmlDefinition.DATABASE_LIST_NODE];
            BuilderCompositeDatabase databases = new BuilderCompositeDatabase(databaseNode, manager.ManagerDatabase);
            databases.buildObject();

            XmlNode obdrNode = Application_node[XmlDefinition.OBDR_LIST_NODE];
            BuilderCompositeOBDR obdr = new BuilderCompositeOBDR(obdrNode, manager.ManagerOBDR);
            obdr.buildObject();

            XmlNode softwNode = Application_node[XmlDefinition.SOFTWARE_LIST_NODE];
            BuilderCompositeSoftware sw = new BuilderCompositeSoftware(softwNode, manager.ManagerSoftware);
            sw.buildObject();

            return manager;
        }

        /// <summary>
        /// Produces only the ISV builder's buildXml result, which is null as that builder stands;
        /// the database, OBDR and software lists are not involved.
        /// </summary>
        public virtual XmlNode buildXml()
        {
            XmlNode node = null;
            BuilderCompositeISV isvs =
                new BuilderCompositeISV(node, manager.ManagerISV);

            return isvs.buildXml();
        }
        #endregion
    }

    /// <summary>
    /// Builds Database objects from a database list element. Given any other node name, it skips
    /// the loop yet still returns the manager, whereas BuilderCompositeSoftware returns null in
    /// that case. Callers comparing the result to null see that difference.
    /// </summary>
    internal class BuilderCompositeDatabase : IXmlBuilder
    {
        private XmlNode node;
        private ManagerDatabase manager;
        internal BuilderCompositeDatabase(XmlNode node, ManagerDatabase manager)
        { this.node = node; this.manager = manager; }

        public object buildObject()
        {
            if (null == node) { return null; }

            if (XmlDefinition.DATABASE_LIST_NODE == node.Name)
            {
                // No name filter on children: every child node, including comment or text nodes
                // the document keeps, goes to BuilderDatabase. Whatever it or Add throws is caught
                // per child.
                foreach (XmlNode subNode in node.ChildNodes)
                {
                    Database db = new Database();
                    try
                    {
                        BuilderDatabase builderDatabase = new BuilderDatabase(subNode, db);
                        builderDatabase.buildObject();

                        // Add runs only after the builder returns, so the key is the ProductType
                        // name the XML supplied. An exception anywhere in the try drops just this
                        // database.
                        manager.Add(db.ProductType.Name, db);
                    }
                    catch (Exception e)
                    {
                        // The formatted message names this builder's runtime type. Trace.Write's
                        // second parameter is the category, so the exception text is recorded
                        // there rather than in the message.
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

    /// <summary>
    /// ISV list builder with the same shape as the database one. A wrong node name returns the
    /// untouched manager, each child becomes an ISV keyed by its ProductType name, and failures are
    /// traced and skipped.
    /// </summary>
    internal class BuilderCompositeISV : IXmlBuilder
    {
        private XmlNode node;
        private ManagerISV manager;
        internal BuilderCompositeISV(XmlNode node, ManagerISV manager)
        { this.node = node; this.manager = manager; }

        public object buildObject()
        {
            if (null == node) { return null; }

            if (XmlDefinition.ISV_LIST_NODE == node.Name)
            {
                foreach (XmlNode subNode in node.ChildNodes)
                {
                    ISV isv = new ISV();
                    try
                    {
                        BuilderISV builderISV = new BuilderISV(subNode, isv);
                        builderISV.buildObject();

                        manager.Add(isv.ProductType.Name, isv);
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

    /// <summary>
    /// OBDR list builder. It follows the same rules as the ISV and database builders, including
    /// returning the manager when the node name does not match.
    /// </summary>
    internal class BuilderCompositeOBDR : IXmlBuilder
    {
        private XmlNode node;
        private ManagerOBDR manager;
        internal BuilderCompositeOBDR(XmlNode node, ManagerOBDR manager)
        { this.node = node; this.manager = manager; }

        public object buildObject()
        {
            if (null == node) { return null; }

            if (XmlDefinition.OBDR_LIST_NODE == node.Name)
            {
                foreach (XmlNode subNode in node.ChildNodes)
                {
                    OBDR obdr = new OBDR();
                    try
                    {
                        BuilderOBDR builderOBDR = new BuilderOBDR(subNode, obdr);
                        builderOBDR.buildObject();

                        manager.Add(obdr.ProductType.Name, obdr);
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

    /// <summary>
    /// Software list builder. Unlike its three siblings, it returns null on a node-name mismatch,
    /// but like them it fills the manager passed in.
    /// </summary>
    internal class BuilderCompositeSoftware : IXmlBuilder
    {
        private XmlNode node;
        private ManagerSoftware manager;
        internal BuilderCompositeSoftware(XmlNode node, ManagerSoftware manager)
        { this.node = node; this.manager = manager; }

        public object buildObject()
        {
            if (null == node) { return null; }

            if (XmlDefinition.SOFTWARE_LIST_NODE != node.Name) { return null; }

            foreach (XmlNode subNode in node.ChildNodes)
            {
                Software sw = new Software();
                try
                {
                    BuilderSoftware builderSW = new BuilderSoftware(subNode, sw);
                    builderSW.buildObject();

                    // How a repeated name is handled is up to ManagerSoftware.Add. Anything it
                    // throws is caught below along with the builder's own failures, so the loop
                    // goes on to the next child.
                    manager.Add(sw.ProductType.Name, sw);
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
}
