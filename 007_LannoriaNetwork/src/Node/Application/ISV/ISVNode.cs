/*
 * Gives each application node an ISVDefaultBehavior at construction and keeps a map of the jobs
 * that run under it. NewJob binds a new job to this node and registers it. OnPreInitialize later
 * initializes every job then in the map, so jobs added after that pass are not initialized by it.
 * Associations is always empty, and the state snapshot adds nothing beyond the base.
 */
using System;
using System.Xml;
using Lannoria.Network.Edge;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Collection;
using Lannoria.Product.Definition.Application;

namespace Lannoria.Network.Node.Application.ISV
{
	[Serializable]
	public class ISVNode : ApplicationNode
	{
		#region Constructor
		public ISVNode (string name, ComputerNode parent) : base (name, parent)
		{
			Behavior = new ISVDefaultBehavior (Name, this);
		}
		public ISVNode (Product.Definition.Application.ISV isvDefinition, string name, ComputerNode parent) : base (isvDefinition, name, parent)
		{
			Behavior = new ISVDefaultBehavior (Name, this);
		}
		#endregion
		#region Attribute
		public new Product.Definition.Application.ISV DeviceDefinition
		{
			get 
			{ 
				// A direct cast, so it throws if the base holds a definition of another type; a
				// null definition passes through.
				return (Product.Definition.Application.ISV) base.DeviceDefinition; 
			}
			set 
			{ 
				base.DeviceDefinition = value; 
			}
		}
		public JobMap Jobs
		{
			get
			{
				return jobMap;
			}
		}
		public new Device.Computer.ComputerNode Parent
		{
			get
			{	
				// Throws if the base parent is set to something other than a ComputerNode.
				return (Device.Computer.ComputerNode) base.Parent;
			}
			set
			{
				base.Parent = value;
			}
		}
		private JobMap jobMap = new JobMap ();
		#endregion
		#region Job
		/// <summary>
		/// Does the same two steps a caller would do by hand: construct the job against this node,
		/// then add it to Jobs.
		/// </summary>
		public Job NewJob (string name)
		{	
			Job job = new Job (name, this);
			Jobs.Add (job);
			return job;
		}
		internal override void OnPreInitialize ()
		{
			foreach (Job job in Jobs)
			{
				job.Initialize ();
			}
		}
		#endregion
		#region Associations
		public override Node[] Associations
		{
			get 
			{ 
				// A fresh empty array on each call, so callers never share it or see any
				// associated node.
				return new Node[0];
			}
		}
		#endregion
		#region StateSnapshot
		internal override void StateSnapshot (XmlElement xmlElementParent, DateTime t)
		{
			base.StateSnapshot (xmlElementParent, t);
		}
		#endregion

	}
}
