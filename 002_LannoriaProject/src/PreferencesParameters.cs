/*
 * Holds a design's preferences for building solutions. These cover the allowed tape technologies,
 * cartridges per drive, protection software and regions, and the desired levels for cost,
 * performance, capacity and other traits. They also cover which component kinds may be changed and
 * the annual growth and modification rates. Field initializers create the collections and set most
 * defaults, and the constructor then adds DLT and LTO, the undecided protection-software entry and
 * the US region. SummarySolution turns the cost, performance, capacity and reliability levels into
 * the weights of its relevance grade, and ToEnumLevel converts level text into an EnumLevel.
 */
using System;
using System.Collections.Specialized;
using Lannoria.Common.Quantity;
using Lannoria.Product.Collection;
using Lannoria.Common.Geography;

namespace Lannoria.Project {
  using Lannoria.Product.Definition.Storage;

/// <summary>
/// Summary description for Preferences.
/// </summary>
[Serializable, ]
public class PreferencesParameters 
{
  /// <summary>
  /// Field initializers have already run, so the collections exist when items are added here;
  /// Automation is already true from its initializer.
  /// </summary>
  public PreferencesParameters() 
  {
    TapeTechnologies.Add(EnumTapeTechnology.DLT);
    TapeTechnologies.Add(EnumTapeTechnology.LTO);
    maxCartridgesPerDrive = 2;
    DataProtectionSoftware.Add("ISV_Undecided");
    Regions.Add(new Country("US"));
    Automation = true;
  }

  #region Constructor
  #endregion
  #region Properties
  public int MaxCartridgesPerDrive
  {
  get { return maxCartridgesPerDrive; }
  set { maxCartridgesPerDrive = value; }
  }
  
  /// <summary>
  /// Getter-only: callers edit the collection in place but cannot replace it, and the same holds
  /// for DataProtectionSoftware and Regions.
  /// </summary>
  public EnumTapeTechnologyCollection TapeTechnologies 
  {
  get {return enumTapeTechnologies;}
  }
  
  public StringCollection DataProtectionSoftware
  {
  get { return dataProtectionSoftware; }
  }
  
  /// <summary>
  /// The geographical region for this solution
  /// </summary>
  public CountryMap Regions {
  get { return countries; }
  }
  
  public bool QualifySolution 
  {
  get {return qualifySolution;}
  set {qualifySolution = value;}
  }
  
  public bool Automation
  {
  get {return automation;}
  set {automation = value;}
  }
  
  public bool OBDRSupport
  {
  get {return obdrSupport;}
  set {obdrSupport = value;}
  }
  
  /// <summary>
  /// With the defaults, SummarySolution's relevance grade weighs cost 10, performance and capacity
  /// 2 each and reliability 0, for a weight sum of 14.
  /// </summary>
  public EnumLevel DesiredLevelCost
  {
  get {return cost;}
  set {cost = value;}
  }
  
  public EnumLevel DesiredLevelPerformance
  {
  get {return performance;}
  set {performance = value;}
  }
  
  public EnumLevel DesiredLevelCapacity
  {
  get {return capacity;}
  set {capacity = value;}
  }
  
  public EnumLevel DesiredLevelReliability
  {
  get {return reliability;}
  set {reliability = value;}
  }
  
  public EnumLevel DesiredLevelScalability
  {
  get {return scalability;}
  set {scalability = value;}
  }
  
  public EnumLevel DesiredLevelAvailability
  {
  get {return availability;}
  set {availability = value;}
  }
  
  public EnumLevel DesiredLevelManageability
  {
  get {return manageability;}
  set {manageability = value;}
  }
  
  public EnumLevel DesiredLevelMediaRetention
  {
  get {return mediaRetention;}
  set {mediaRetention = value;}
  }
  
  public bool ModifyHBA
  {
  get {return modifyHBA;}
  set {modifyHBA = value;}
  }
  
  public bool ModifyTapeAutomation
  {
  get {return modifyTapeAutomation;}
  set {modifyTapeAutomation = value;}
  }
  
  public bool ModifyBridge
  {
  get {return modifyBridge;}
  set {modifyBridge = value;}
  }
  
  public bool ModifySwitch
  {
  get {return modifySwitch;}
  set {modifySwitch = value;}
  }
  
  public bool ModifyTapeDevice
  {
  get {return modifyTapeDevice;}
  set {modifyTapeDevice = value;}
  }
  
  public Data ModificationRateAnnual
  {
  get {return modificationRateAnnual;}
  set {modificationRateAnnual = value;}
  }
  
  public Data GrowthRateAnnual
  {
  get {return growthRateAnnual;}
  set {growthRateAnnual = value;}
  }
  #endregion
  #region Methods
  #endregion

  #region Attributes
  /// <summary>
  /// Set to 2 by the constructor rather than by an initializer.
  /// </summary>
  private int maxCartridgesPerDrive;
  private EnumTapeTechnologyCollection enumTapeTechnologies = new EnumTapeTechnologyCollection();
  private StringCollection dataProtectionSoftware = new StringCollection();
  private CountryMap countries = new CountryMap();
  private bool qualifySolution = true;
  private bool automation = true;
  private bool obdrSupport = true;
  private EnumLevel cost = EnumLevel.High;
  private EnumLevel performance = EnumLevel.Low;
  private EnumLevel capacity = EnumLevel.Low;
  private EnumLevel reliability = EnumLevel.None;
  /// <summary>
  /// These have no initializer, so they take EnumLevel's default value 0, which is its first
  /// member, High.
  /// </summary>
  private EnumLevel scalability;
  private EnumLevel availability;
  private EnumLevel manageability;
  private EnumLevel mediaRetention;
  private bool modifyHBA = true;
  private bool modifyTapeAutomation = true;
  /// <summary>
  /// modifyBridge and modifySwitch default to false, while the other modify flags start true.
  /// </summary>
  private bool modifyBridge;
  private bool modifySwitch;
  private bool modifyTapeDevice = true;
  private Data modificationRateAnnual = new Data();
  private Data growthRateAnnual = new Data();
  #endregion
  
  #region Utility
  /// <summary>
  /// Only the exact, case-sensitive text "N/A" is mapped to None. Enum.Parse then ignores case, so
  /// "medium" gives Medium, and it also accepts numeric text such as "1" for Medium. A name that
  /// matches no member makes Enum.Parse throw ArgumentException, and a null argument throws on the
  /// Equals call.
  /// </summary>
  public static EnumLevel ToEnumLevel(string lvlName) {
    if (lvlName.Equals("N/A")) {
      lvlName = "None";
    }
    EnumLevel enumLevel = (EnumLevel) Enum.Parse(typeof(EnumLevel), lvlName, true);
    return enumLevel;
  }
  #endregion
}
}
