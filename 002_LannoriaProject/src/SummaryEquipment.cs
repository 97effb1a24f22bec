/*
 * Summary for an Equipment network, passing the equipment to the SummaryNetwork base unchanged.
 */
namespace Lannoria.Project
{
  using System;
  using Lannoria.Network;

  [Serializable]
  public class SummaryEquipment:SummaryNetwork
  {
    public SummaryEquipment(Equipment equipment):base(equipment)
    {
    }
  }
}
