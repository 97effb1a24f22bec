/*
 * Pairs an EnumProtocol name with a port number and treats two protocols as equal when both match;
 * Print writes the two fields to Trace.
 */
namespace Lannoria.Network.Connector
{            
  using System;
  using System.Xml.Serialization;

	using Lannoria.Diagnostics;

  [Serializable]
  public class Protocol
	{
    /// <summary>
    /// This constructor leaves Port at its field default of 0.
    /// </summary>
    public Protocol(EnumProtocol protocol)
		{
      this.enumProtocol = protocol;
    }

    public Protocol(EnumProtocol enumProtocol, Int32 port)
    {
      this.enumProtocol = enumProtocol;
      this.Port = port;
    }

    public EnumProtocol Name
    {
      get
      {
        return this.enumProtocol;
      }
      set
      {
        this.enumProtocol = value;
      }
    }

    public Int32 Port
    {
      get
      {
        return this.port;
      }
      set
      {
        this.port = value;
      }
    }


    /// <summary>
    /// The runtime types must match exactly, so an instance of a subclass never equals a plain
    /// Protocol. Both Name and Port must also be equal.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if (obj == null || GetType() != obj.GetType())
      {
        return false;
      }

      Protocol myALProtocol = (Protocol)obj;
      if (myALProtocol.Name != this.Name ||
        myALProtocol.Port != this.Port)
      {
        return false;
      }

      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public void Print()
    {
      Trace.WriteLine("Class: Protocol ");
      Trace.WriteLine("Name: " + this.Name);
      Trace.WriteLine("Port: " + this.Port);
    }

    EnumProtocol enumProtocol;
    Int32 port = 0;
	}
}
