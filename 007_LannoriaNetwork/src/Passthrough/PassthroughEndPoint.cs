using System;
using Lannoria.Network.Connector;
using Lannoria.Network.Exception;
using Lannoria.Collection;
using Lannoria.Network.Connection;
using Lannoria.Common.Quantity;
using Lannoria.Network.DataPath;

namespace Lannoria.Network.Passthrough
{
	/// <summary>
	/// End point for a passthrough datapath element
	/// </summary>
	[Serializable]
	public class PassthroughEndPoint : ElementEndPoint
	{
		private Guid dataPathGUID;

        /// <summary>
        /// Constructs an endpoint of zero length to make it innocuous to our type safe BFS searchAlgorithm.  If an unterminated passthrough element causes an exception, something wrong in this path
        /// </summary>
        /// <param name="dataPathGuid"></param>
        public PassthroughEndPoint(System.Guid dataPathGuid)
            : base((Lannoria.Network.Connector.Connector)null)
        {
            this.dataPathGUID = dataPathGuid;
        }
		/// <summary>
		/// Constructs <see cref="PassthroughEndPoint" /> given a <see cref="Lannoria.Network.Connector.Connector"/> and <see cref="Affinity"/>.
		/// </summary>
		/// <param name="c"></param>
		/// <param name="a"></param>
        /// <param name="dataPathGuid"></param>
		public PassthroughEndPoint(Lannoria.Network.Connector.Connector c, Affinity a, Guid dataPathGuid)
			: base(c, a)
		{
            this.dataPathGUID = dataPathGuid;
		}

		/// <summary>
		/// The guid of the data path being passed through
		/// </summary>
		public Guid DataPathGUID
		{
			get
			{
				return dataPathGUID;
			}
		}

        public Lannoria.Network.DataPath.ElementDataPath ExternalElement
        {
            get
            {
                return FindElement();
            }
        }

        /// <summary>
        /// Throws if no external element is found, since ExternalElement is then null.
        /// </summary>
        public Lannoria.Network.DataPath.EnumOrientation OrientationExtElement
        {
            get
            {
                return this.ExternalElement.Orientation(this.Connector);
            }
        }

		/// <summary>
		/// The affinity of the external element that corresponds with this passthrough element
		/// </summary>
		public override Affinity Affinity
		{
			get
			{
                ElementEndPoint external = this.ExternalElement[this.Connector];                
				return external.Affinity;
			}
			set
			{
                ElementEndPoint external = this.ExternalElement[this.Connector];
				external.Affinity = value;				
			}
		}

        private Lannoria.Network.DataPath.ElementDataPath FindElement()
        {
            if (this.Connector == null || this.Connector.Edge == null || this.Connector.Edge.ElementDataPaths == null)
            {
                return null;
            }
            // Exactly one element on the edge must carry this data path GUID; zero or several
            // throw.
            Lannoria.Network.DataPath.ElementDataPathArray edpa = this.Connector.Edge.ElementDataPaths.Find(this.DataPathGUID);
            if (edpa.Count != 1)
            {
                throw new PassthroughException("Unexpected count of elements. Expecting 1. Cycle may exist.");
            }
            return edpa[0];
        }

	}
}
