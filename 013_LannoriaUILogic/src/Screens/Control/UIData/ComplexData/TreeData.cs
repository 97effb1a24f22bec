using System;
using System.Collections;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// One node of the navigation tree; its children are TreeData objects in TreeDataList.
    /// </summary>
    [Serializable]
    public class TreeData
    {
        /// <summary>
        /// Node type and ID of the node that shows the active page, shared by all trees.
        /// </summary>
        public static string ActiveNodeName = string.Empty;
        public static string ActiveNodeID = string.Empty;

        private string name = string.Empty;
        private string nodeID = string.Empty;
        private string nodeParentID = string.Empty;
        private string nodeType = string.Empty;
        private bool enabled;
        private ArrayList treeDataList = new ArrayList();

        public TreeData()
        {
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string NodeID
        {
            get { return nodeID; }
            set { nodeID = value; }
        }

        public string NodeParentID
        {
            get { return nodeParentID; }
            set { nodeParentID = value; }
        }

        public string NodeType
        {
            get { return nodeType; }
            set { nodeType = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public ArrayList TreeDataList
        {
            get { return treeDataList; }
        }
    }
}
