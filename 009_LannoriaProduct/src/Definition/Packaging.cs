namespace Lannoria.Product.Definition {
	using System;
	[Serializable]
	public class Packaging
	{
        /// <summary>
        /// The only constructor is private and nothing here calls it.
        /// </summary>
        private Packaging() {
            // This is to prevent someone from instantiating this class.
        }
	}
}
