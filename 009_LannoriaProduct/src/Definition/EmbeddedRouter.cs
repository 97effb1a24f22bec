/*
 * Records whether an embedded router is present and how many there are. The two values start at
 * false and 0 and are set independently, with no check between them.
 */
namespace Lannoria.Product.Definition {
	using System;

	[Serializable]
	public class EmbeddedRouter
	{
        private bool exists = false;

        private int count = 0;

		public bool Exists
		{
			get
			{
                return this.exists;
			}
            set
            {
                this.exists = value;
            }
		}

		public int Count
		{
			get
			{
                return this.count;
			}
			set
			{
                this.count = value;
			}
		}
	}
}
