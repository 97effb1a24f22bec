/*
 * Builds a Tape from each node in a given list with BuilderTape. It adds each Tape to the caller's
 * TapeMap keyed by the tape's NodeID, then returns that map.
 */
using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Definition.Nodes.Computer;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Computer;
using System;
using System.Xml;

namespace Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes.Computer
{
	/// <summary>
	/// Summary description for BuilderCompositeComputerTape.
	/// </summary>
	public class BuilderCompositeComputerTape
	{
		// Constructors and member fields

		public BuilderCompositeComputerTape(XmlNodeList nodeList,TapeMap tapeMap)
		{
			this.nodeList = nodeList;
			this.tapeMap = tapeMap;
		}

		private XmlNodeList nodeList;
		private TapeMap tapeMap;

		// Public Methods

		public TapeMap buildObject()
		{
			// The list must be non-null because Count is read before anything else. An empty list
			// returns null rather than the untouched map.
			if(this.nodeList.Count <= 0)
				return null;
			if(this.tapeMap == null)
				return null;
			XmlNode childNode ;
			Tape tape;
			BuilderTape builderTape;

		
			// loop through the tape nodes
			int count = nodeList.Count;
			for(int i=0;i<count;i++)
			{
				childNode =  nodeList.Item(i);
				tape = new Tape();
				builderTape = new BuilderTape(childNode,tape);
				builderTape.buildObject();
				// The key is read after buildObject has run, so it is whatever BuilderTape wrote
				// into NodeID for that node.
				if (tape != null)
					tapeMap.Add(tape.NodeID,tape);
			}
			return tapeMap;
		}
	}
}
