/*
 * Runs an event-driven simulation on the network returned by Network.Clone, which is exposed as
 * WorkingCopy. Execute first initializes that copy's root node. Starting from a SimulatorStart
 * event at tick zero, it then lets the root evaluate behaviour and asks it for the next event
 * until none remains. When XML logging is configured, each step appends a Passes element and a
 * state Snapshot to an XML document, which is saved under the temp path at the end.
 */
using System;
using System.Xml;
using Lannoria.Common.Configuration;
using Lannoria.Network.Node;
using Lannoria.Diagnostics;

namespace Lannoria.Network.Simulator
{
	public class Simulator
	{
      public Simulator( Network network )
      {
          this.Network = network;
      }

      private Network network;
      public Network Network
	  {
		  get
          {
              return network;
          }
          set
          {
              network = value;
          }
	  }

      /// <summary>
      /// Set only by Execute, so WorkingCopy is null until Execute first runs and is replaced by a
      /// new clone on each call.
      /// </summary>
      private Network result;
      public Network WorkingCopy
      {
          get
          {
              return result;
          }
      }

	  public void Execute()
	  {
          result      = Network.Clone();

		  Node.Node root	= WorkingCopy.Node;

		  Trace.Separator(SeparatorType.Single);
		  Trace.WriteLine( "NetworkSimulator::Started", Diagnostics.TraceLevel.Verbose );
		  Trace.Separator(SeparatorType.Single);

		  NetworkEvent nEvent = new NetworkEvent( this, new DateTime( 0 ), EnumVerb.SimulatorStart );
		  root.Initialize();

		  // The stylesheet instruction is added whether or not logging is on, but the root
		  // Simulator element joins the document only under XmlLogging.
		  XmlDocument document = new XmlDocument();
          XmlProcessingInstruction style
              = document.CreateProcessingInstruction(
                  "xml-stylesheet",
                  "type='text/xsl' href='" +
                  ConfigManager.Instance().LannoriaHome.FullName + "\\Data\\Engine\\Simulator.xslt'"
                  );
          document.AppendChild(style);
          XmlElement rootElement  = document.CreateElement( "Simulator" );
		  
          if ( ConfigManager.Instance().XmlLogging )
          {
              XmlAttribute version = document.CreateAttribute("version");
              version.Value = "Lannoria 5.0 - Simulator Simulation Output v1.0";
              rootElement.Attributes.Append(version);

              XmlAttribute dateTime = document.CreateAttribute("DateTime");
              dateTime.Value = "Lannoria 5.0 - Simulator Simulation Output v1.0";
              rootElement.Attributes.Append(dateTime);

              document.AppendChild(rootElement);
          }

		  while ( nEvent != null )
		  {
              Trace.Separator(SeparatorType.Single);
              Trace.WriteLine("NetworkSimulator::Event=" + nEvent.ToString(), Diagnostics.TraceLevel.Verbose);

              // Stays null without XmlLogging, so EvaluateBehavior is then called with no element
              // to write passes into.
              XmlElement passes = null;
              if (ConfigManager.Instance().XmlLogging )
              {
                  passes = document.CreateElement("Passes");
                  rootElement.AppendChild(passes);
              }
		      root.EvaluateBehavior( nEvent.DateTime, passes );

              if (ConfigManager.Instance().XmlLogging )
              {
                  XmlElement snapshot          = document.CreateElement("Snapshot");
                  rootElement.AppendChild( snapshot );
                  root.StateSnapshot( snapshot, nEvent.DateTime );
              }

			  // The loop ends only when NextEvent returns null.
			  nEvent = root.NextEvent( nEvent.DateTime );
		  }
		  Trace.Separator(SeparatorType.Single);
		  Trace.WriteLine("NetworkSimulator::Finished Execution", Diagnostics.TraceLevel.Verbose );

          if ( ConfigManager.Instance().XmlLogging )
          {
              try
              {
                  System.IO.DirectoryInfo simPath = new System.IO.DirectoryInfo(ConfigManager.Instance().TempPath.FullName + @"\Simulator\");
                  if (!simPath.Exists)
                  {
                      simPath.Create();
                  }

                  // The static counter is shared by all simulators and bumped on each save, giving
                  // names such as NetworkName[0]Simulation.xml, then NetworkName[1]Simulation.xml.
                  document.Save(ConfigManager.Instance().TempPath.FullName + @"\Simulator\" + Network.Name + @"[" + count++ + @"]Simulation.xml" );
              }
              catch(System.Exception ex)
              {
                  // Failures creating the folder or saving the file are only traced at error
                  // level, so Execute still returns normally.
                  Lannoria.Diagnostics.Trace.WriteLine(ex.Message, Lannoria.Diagnostics.TraceLevel.Error);
                  Lannoria.Diagnostics.Trace.WriteLine(ex.StackTrace, Lannoria.Diagnostics.TraceLevel.Error );              
              }
          }
		  Trace.Separator(SeparatorType.Single);
	  }

      private static int count = 0;
	}

}
