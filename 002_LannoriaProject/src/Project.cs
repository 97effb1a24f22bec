/*
 * Holds the project model: a project with its designs, existing equipment, people and version
 * strings, the solutions generated for a design, and a comparer that ranks solutions by relevance.
 * A new Project starts with one design named "Design 1". Each Solution keeps a back-reference to
 * its design, and through it reaches the project's Equipment network to tell new devices from
 * existing ones. Solution is itself the Network it describes, and its summary is a SummarySolution
 * whose Relevance grades it against the design-wide extremes. The obsolete GetNodes and
 * GetNodeByGUID helpers walk the sub nodes of a compound node by type or by GUID.
 */
namespace Lannoria.Project {  
  using System;
  using System.Collections;
  using Lannoria.Project.Collection;
  using Lannoria.Diagnostics;
  using Lannoria.Common.Profile;
  using Lannoria.Network;
  using Lannoria.Network.Collection;
  using Lannoria.Project.Interviewer;
  using Lannoria.Network.Node.Device.Storage;
  using Lannoria.Network.Node.Device;
  using Lannoria.Network.Node;
  using Lannoria.Network.Node.NetworkTopology;
  using Lannoria.Network.Node.Application.ISV;
  
/// <summary>
/// Orders solutions by descending relevance, for sorts that take an IComparer, such as
/// ArrayList.Sort.
/// </summary>
[Serializable]
public class RelevancyComparer : IComparer 
{
  public RelevancyComparer(Design design) 
  {
    this.design = design;
  }
  
  /// <summary>
  /// Returning 1 when y is more relevant places y before x, so relevances 0.4 and 0.7 sort as 0.7,
  /// 0.4. Each Relevance read reruns the full grading in SummarySolution, so a sort grades each
  /// solution many times.
  /// </summary>
  public int Compare(object x, object y) 
  {
    try 
    {
      Solution solX = (Solution) x;
      Solution solY = (Solution) y;
    
      if (solY.Summary.Relevance > solX.Summary.Relevance) 
      {
        return 1;
      } else if (solY.Summary.Relevance < solX.Summary.Relevance) 
      {
        return -1;
      } else {
        return 0;
      }
    } catch (Exception e) {
	    // Any failure, such as an argument that is not a Solution, is traced and the pair is
	    // treated as equal, so the sort continues.
	    Trace.WriteLine(e.Message + "\n" + e.StackTrace,TraceLevel.Info);
      return 0;
    }
    
  }
  public Design Design
	{
		get { return design; }
	}
  private Design design;
}
#region Old Persist
[Serializable()]
public class Project
{ 
  /// <summary>
  /// A new project gets a fresh GUID, while the internal overload lets code in this assembly
  /// restore a known one.
  /// </summary>
  public Project(string name) : this(name, Guid.NewGuid()) {}
  internal Project(string name, Guid guid)
  {
    // Field initializers ran before this body, so name and guid replace their empty defaults, and
    // version, people, equipment and interviewer are already set.
    this.name = name;
    this.guid = guid;

    dateModified = DateTime.Now;
    dateCreated = DateTime.Now;

    // The list must exist before the default design is added through Designs, which returns this
    // field.
    designList = new DesignList(this);
    
    this.Designs.Add(new Design("Design 1",this));
    summary = new Summary_(this);
  }
  
  #region Properties
  public string Name
  {
    get { return name; }
    set { name = value; }
  }
  
  public Guid Guid
  {
    get { return guid; }
    set { guid = value; }
  }
  
  public string Description
  {
    get { return description; }
    set { description = value; }
  }

  public DateTime DateCreate
  {
    get { return dateCreated; }
    set { dateCreated = value; }
  }
 
  public DateTime DateModified
  {
    get { return dateModified; }
    set { dateModified = value; }
  }
  
  public DateTime DateRead
  {
    get { return dateRead; }
    set { dateRead = value; }
  }
  
  public string Version
  {
    get { return version; }
    set { version = value; }
  }

  public string EngineVersion
  {
    get { return engineVersion; }
    set { engineVersion = value; }
  }

  public string ProductVersion
  {
    get { return productVersion; }
    set { productVersion = value; }
  }

  public string ArcheTypeVersion
  {
    get { return archetypeVersion; }
    set { archetypeVersion = value; }
  }
  
  public string PolicyVersion
  {
    get { return policyVersion; }
    set { policyVersion = value; }
  }
  
  public Person Sender
  {
    get { return sender; }
    set { sender = value; }
  }

  public Person Receiver
  {
    get { return receiver; }
    set { receiver = value; }
  }
 
  public Equipment Equipment
  {
    get { return equipment; }
    set { equipment = value; }
  }
 
  public DesignList Designs
  {
    get { return designList; }
  }
  
  public Lannoria.Project.Interviewer.Interviewer Interviewer
  {
    get { return interviewer; }
  }
  
  /// <summary>
  /// Provides access to some system level attributes that are derived from the network
  /// </summary>
  [Obsolete("Should be moved to interviewer.")]
  public _System System = new _System();

  /// <summary>
  /// Represents a System in the derived solution
  /// </summary>
  [Serializable()]
  [Obsolete("Should be moved to interviewer.")]
  public class _System
  {
    /// <summary>
    /// All flags default to false except AutoscheduleCalculation, which the constructor turns on.
    /// </summary>
    public bool ExternalDiskArray;
    public bool InternalTapeDevice;
    public bool ExternalTapeDevice;
    public bool NetworkComponent;
    
    public bool AutoscheduleCalculation;
    public bool ManualTapeConnection;
    
    public _System()
    {
      AutoscheduleCalculation = true;
    }
  }
  
  [Serializable()]
  public class Summary_
  {
    private Project project;
    
    internal Summary_(Project p)
    {
      project = p;
    }
    
    internal void Update()
    {
    }
    
    public Project Project
    {
      get { return project; }
      set { project = value; }
    }
  }
  
  public Summary_ Summary
  {
    get { return summary; }
    set { summary = value; }
  }
  #endregion

  #region Methods
  /// <summary>
  /// Searches direct children only, with no recursion, and the parent must be a
  /// CompoundConnectedNode or the cast throws. For TapeDriveNode the type-based overload is used,
  /// so subclasses of TapeDriveNode are found too. Any other name must equal the child's runtime
  /// class name exactly, so subclasses are not matched.
  /// </summary>
  [Obsolete("use the similar methods in Network (base class of Solution and Design")]
  public NodeMap GetNodes(EnumNetworkNodeNames NodeType, Node nodeParent) {
    CompoundConnectedNode node = (CompoundConnectedNode)nodeParent;
    NodeMap nodeMap = new NodeMap();
    foreach (Node subNode in node.SubNodes) {
      if (NodeType.ToString()=="TapeDriveNode") {
        // This search does not depend on subNode, so it repeats for every child and returns the
        // same list each time.
        NodeMap tdnMap = GetNodes(typeof(TapeDriveNode),nodeParent);
        // To avoid having the same tape drive node added twice. when NodeType=TapeDriveNode
        foreach (TapeDriveNode tdn in tdnMap) {
          if (!(nodeMap.Contains(tdn.GUID))) {
            nodeMap.Add(tdn);
          }
        }
      } else if (subNode.GetType().Name == NodeType.ToString()) {
        nodeMap.Add(subNode);
      }
    }
    return nodeMap;
  }
    
  /// <summary>
  /// Matches the exact type or any subclass, among direct children only.
  /// </summary>
  [Obsolete("use the similar methods in Network (base class of Solution and Design")]
  public NodeMap GetNodes(Type nodeType, Node nodeParent) {
    CompoundConnectedNode node = (CompoundConnectedNode)nodeParent;
    NodeMap nodeMap = new NodeMap();
        
    foreach (Node subNode in node.SubNodes) {
      if (subNode.GetType().Equals(nodeType) || subNode.GetType().IsSubclassOf(nodeType)) 
      {
        nodeMap.Add(subNode);
      }
    }
    return nodeMap;
  }
  
  /// <summary>
  /// Depth-first search that compares the string form of each child's GUID with the given text. It
  /// descends only into children whose class name is exactly ServerNode, returns the first match,
  /// and returns null if none is found. Each non-matching child writes its base type name to the
  /// trace.
  /// </summary>
  [Obsolete("use the similar methods in Network (base class of Solution and Design")]
  public Node GetNodeByGUID(CompoundConnectedNode nodeParent, string GUID) {
    Node node;
    foreach(Node subNode in nodeParent.SubNodes) {
      if (GUID.Equals(subNode.GUID.ToString())) {
        return subNode;
      } else {
        Trace.WriteLine(subNode.GetType().BaseType.ToString());
        if(subNode.GetType().Name == EnumNetworkNodeNames.ServerNode.ToString()) {
          node = GetNodeByGUID((CompoundConnectedNode)subNode, GUID);
          if (node != null) {
		    return node;
		  }
        }
      }
    }
    return null;
  }
  #endregion
  #region Attributes
  private System.DateTime dateCreated;
  private System.DateTime dateModified;
  private System.DateTime dateRead;
  private DesignList designList;
  private Summary_ summary;
  #endregion 
  
  #region Persist fields
  private string name = String.Empty;
  private Guid guid = Guid.Empty;
  private string description = String.Empty;
  private string version = "5.0.0";
  private string engineVersion = String.Empty;
  private string productVersion = String.Empty;
  private string archetypeVersion = String.Empty;
  private string policyVersion = String.Empty;
  private Person sender = new Person();
  private Person receiver = new Person();
  private Equipment equipment= new Equipment("Existing Equipment");
  private Lannoria.Project.Interviewer.Interviewer interviewer = new Lannoria.Project.Interviewer.Interviewer();

  #endregion
} 
#endregion 

/// <summary>
/// Order matters: High has the value 0, so an unset EnumLevel field reads as High. SummarySolution
/// weighs High 10, Medium 5, Low 2 and None 0.
/// </summary>
public enum EnumLevel {High, Medium, Low, None  };
[Serializable]
public class Solution : Network 
{  

  #region Constructor
  public Solution(string name, Design design):base(name) 
  {
    CommonConstructor(design);
  }
  public Solution(TopologyNode node, Design design):
    base((CompoundConnectedNode)node)
  {
    CommonConstructor(design);
  }
  /// <summary>
  /// Both constructors call this after the base Network is built. It replaces the report and bill
  /// of material made by the field initializers with new instances.
  /// </summary>
  private void CommonConstructor(Design design)
  {
    this.Summary_ = new SummarySolution(this);
    this.Report = new Lannoria.Report.Report();
    this.BillOfMaterial = new Lannoria.BillOfMaterial.BOM();
    this.design = design;
  }
  
  #endregion
  #region Properties
  
  /// <summary>
  /// Hides the base Node with a typed view; the getter throws InvalidCastException if the base
  /// holds a compound node that is not a TopologyNode.
  /// </summary>
  public new TopologyNode Node
  {
    get { return (TopologyNode)base.Node; }
    set { base.Node=(CompoundConnectedNode)value; }
  }
  
  /// <summary>
  /// The network of this solution: the solution itself.
  /// </summary>
  public Network Network
  {
    get { return this; }
  }
  
  /// <summary>
  /// The report for this solution
  /// </summary>
  [NonSerialized]
  private Lannoria.Report.Report report = new Lannoria.Report.Report();
  /// <summary>
  /// The backing field is marked NonSerialized, so a serialized solution does not carry its report.
  /// </summary>
  public Lannoria.Report.Report Report
  {
    get { return report; }
    set { report = value; }
  }
  
  /// <summary>
	/// The design that spawned this solution.
	/// Contains refernce to the project
	/// </summary>
	private Design design;
	/// <summary>
	/// IsDeviceNew and IsDeviceExisting both go through Design.Project.Equipment, so a null design
	/// or project makes them throw.
	/// </summary>
	public Design Design
	{
		get {return design;}
		set {design=value;}
	}
  
  /// <summary>
	/// The bill of material that calculated this solution.
	/// </summary>
	private Lannoria.BillOfMaterial.BOM billOfMaterial = new Lannoria.BillOfMaterial.BOM();
	public Lannoria.BillOfMaterial.BOM BillOfMaterial
	{
		get {return billOfMaterial;}
		set {billOfMaterial=value;}
	}

  #endregion
  
  #region Utils
  /// <summary>
  /// Confirms if a device is present in the Solution but not in the
  /// Equipment network of the project
  /// </summary>
  /// <param name="dev">The device that is being verified</param>
  /// <returns><c>true</c> if the device is only in the Solution</returns>
  public bool IsDeviceNew(IDeviceNode dev) {
    //search in equipment network.
    bool fInEquip = this.Design.Project.Equipment.Query.Nodes.ExistDevice(dev);
    // A device found only in the solution gives true; one found in the equipment, in both, or in
    // neither gives false.
    bool fInSol = this.Query.Nodes.ExistDevice(dev);
    if (!fInEquip) {
      if(fInSol)
       return true;
    }
    return false;    
  }
  
  /// <summary>
  /// Confirms if a device is present in the Equipment network of the project
  /// </summary>
  /// <param name="dev">The device that is being verified</param>
  /// <returns><c>true</c> if the device is in the Equipment network</returns>
  public bool IsDeviceExisting(IDeviceNode dev) {
    //search in equipment network.
    bool fInEquip = this.Design.Project.Equipment.Query.Nodes.ExistDevice(dev);
    // Only the equipment network is checked, and whether the device is also in this solution does
    // not matter.
    if (fInEquip)
     return true;
    return false;
  }
  #endregion

  /// <summary>
  /// Category=Summary
  /// </summary>
  public SummarySolution Summary
  {
    // The as-cast yields null instead of throwing when the base summary is not a SummarySolution.
    get
    {
      return base.Summary as SummarySolution;
    }
  }
}

#region ENUM

[Obsolete("Should be removed")]
public enum EnumNetworkNodeNames {
  TopologyNode,
  ServerNode,
  HardDiskNode,
  HBANode,
  TapeDriveNode,
  AutoLoaderNode,
  AutomationNode,
  OpticalNode,
  RAIDNode,
  SubSystemNode,
  BridgeNode,
  GatewayNode,
  NetworkNode,
  RouterNode,
  SwitchNode,
  VolumeNode,
  ISVNode,
  MediaNode,
  OSNode,
  StorageControllerNode,
  ComputerNode
};
[Obsolete("Should be removed")]
public enum ServerType { Backup, LanClient, SanClient };
#endregion
} //namespace Lannoria.Project
