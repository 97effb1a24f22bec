/*
 * Plain record of one connector: name, physical form, type, protocol, gender and how many are
 * present. It has no constructor or validation, so the five strings start as null and Count at 0
 * until set. It has no Print of its own.
 */
namespace Lannoria.Product.Definition {
	using System;

	[Serializable]
	public class ConnectorDefinition
	{
        private string name             ;
        private string physical         ;
        private string type             ;
        private string protocol         ;
        private string gender           ;
        /// <summary>
        /// Count is a plain int, and any value, including a negative one, is stored as given.
        /// </summary>
        private int    count            ;

		public string Name
		{
			get
			{
                return this.name;
			}
            set
            {
                this.name = value;
            }
		}

		public string Physical
		{
			get
			{
                return this.physical;
			}
            set
            {
                this.physical = value;
            }
		}
 
		public string Type
		{
			get
			{
                return this.type;
			}
            set
            {
                this.type = value;
            }
		}

		public string Protocol
		{
			get
			{
                return this.protocol;
			}
            set
            {
                this.protocol = value;
            }
		}

		public string Gender
		{
			get
			{
                return this.gender;
			}
            set
            {
                this.gender = value;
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
