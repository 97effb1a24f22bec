/*
 * Keeps media in order and ignores an Add of a medium already in the list, for single items and
 * for whole lists.
 */
using System;
using Lannoria.Collection;
using Lannoria.Common.Quantity;
using Lannoria.Product.Definition;
using Lannoria.Network.Node;

namespace Lannoria.Network.Node.Device.Media
{
	[Serializable]
	public class MediaList : CollectionEventBase
	{
		public void Add (Media media)
		{
			if (!List.Contains (media))
			{
				List.Add (media);
			}
		}
		public void Add (MediaList mediaList)
		{
			foreach (Media media in mediaList)
			{
				this.Add (media);
			}
		}
		public void Insert (int index, Media mediaNode)
		{
			// Insert bypasses the duplicate check, so the same medium can end up listed twice.
			List.Insert (index, mediaNode);
		}
		public int IndexOf (Media mediaNode)
		{
			return List.IndexOf (mediaNode);
		}
		public bool Contains (Media mediaNode)
		{
			return List.Contains (mediaNode);
		}
		public void Remove (Media mediaNode)
		{
			List.Remove (mediaNode);
		}
		public virtual Media this [int index]
		{
			get 
			{ 
				return ((Media) List[index]);
			}
		}
	}
}
