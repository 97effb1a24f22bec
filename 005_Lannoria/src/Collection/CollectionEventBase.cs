/*
 * Serializable subclass of CollectionBase that adds only a parameterless constructor.
 */
using System.Collections;
using System;
using System.Xml.Serialization;

namespace Lannoria.Collection
{
	[Serializable()]
	public class CollectionEventBase : CollectionBase
	{
		public CollectionEventBase() : base()
		{
		}
	}
}	
