using Lannoria.Network.DataPath;
using Lannoria.Network.Connection;

namespace Lannoria.Network.Parser
{
	/// <summary>
	/// Extends functionality of <see cref="CompoundConnectedNodeParser"/> to provide ways to process <see cref="ElementDataPath"/>'s associated with the associated <see cref="Lannoria.Network.Node.Node"/>.
	/// </summary>
    public class DataPathParser : CompoundConnectedNodeParser
	{
		#region Overrides

		/// <remarks>ElementDataPath are a subset of DataPath's.</remarks>
        protected override void OnDataPath(Lannoria.Network.DataPath.DataPath datapath)
		{
			// Base is a no-op; it is called first so any later base behaviour runs before the
			// elements.
			base.OnDataPath(datapath);

			foreach (ElementDataPath elementdatapath in datapath.Elements)
			{
				OnElement(elementdatapath);
			}
		}

		#endregion

		#region Virtuals

		/// <summary>Visits sub <see cref="ElementDataPath"/>'s of a <see cref="Lannoria.Network.DataPath.DataPath"/>.</summary>
		/// <param name="element"></param>
		protected virtual void OnElement(ElementDataPath element)
		{
		}

		#endregion
	}
}
