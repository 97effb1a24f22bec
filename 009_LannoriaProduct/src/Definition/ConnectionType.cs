/*
 * Describes a connection model by name, with a list of connector definitions and a list of support
 * entries. Both lists are created with the instance and exposed without setters, so callers fill
 * them in place.
 */
namespace Lannoria.Product.Definition {
	using System;
	using Lannoria;
	using Lannoria.Product;
	using Lannoria.Product.Collection;
	using Lannoria.Diagnostics;

	[Serializable]
	public class ConnectionType
	{
        private string model = null;

		private ConnectorDefinitionCollection connectorDefinitionCollection = new ConnectorDefinitionCollection();

        private SupportTypeCollection arrSupport = new SupportTypeCollection();

        public string Model
		{
			get
			{
                return this.model;
			}
            set
            {
                this.model = value;
            }
		}

		public ConnectorDefinitionCollection Defs
		{
			get
			{
                return this.connectorDefinitionCollection;
			}
		}

		/// <summary>
		/// Indexing the object reads the entry at the same position in Defs.
		/// </summary>
		public ConnectorDefinition this[int index] 
		{
			get
			{
                return this.Defs[index];
			}
		}

        public SupportTypeCollection Support
		{
			get
			{
                return this.arrSupport;
			}
		}

		/// <summary>
		/// Writes the type name, then each support entry; connector definitions are not printed
		/// here.
		/// </summary>
		public void Print()
		{
			Trace.WriteLine(this.GetType().ToString(), TraceLevel.Info);

			for (int i = 0; i < this.arrSupport.Count; i++)
			{
				arrSupport[i].Print();
			}

		}
	}
}
