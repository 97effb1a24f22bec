using System;
using System.Collections.Specialized;
using Lannoria.Product.Definition;
using Lannoria.Product.Collection;
using Lannoria.Qualification.Collection;
using Lannoria.Qualification.Rule;
using Lannoria.Qualification.Matrix;

namespace Lannoria.Qualification.Matrix
{
	/// <summary>
	/// two d matrix to obtain compatibilities between all products types within the targeted niche.
	/// </summary>
	[Serializable]
	class Matrix
	{
		#region field
		private string name = null;
		private string qualSource = null;
		private string principleGroup = null;
		private string qualifiedGroup = null;
		// not really a fan of stringCollection but i do not want to build a new list type for just one value.
		private StringCollection topologies = new StringCollection();
		private QualifiedMap qualified = new QualifiedMap();
		private PrincipleMap principle = new PrincipleMap();
		private CellMap cellMap = new CellMap();
		#endregion
		
		#region constructors
		internal Matrix(){}
		#endregion
		
		#region accessors
		internal string Name
		{
			get{return this.name;}
			set{this.name = value;}
		}

		internal string QualSource
		{
			get{return this.qualSource;}
			set{this.qualSource = value;}
		}

		internal string PrincipleGroup
		{
			get{return this.principleGroup;}
			set{this.principleGroup = value;}
		}

		internal string QualifiedGroup
		{
			get{return this.qualifiedGroup;}
			set{this.qualifiedGroup = value;}
		}

		public StringCollection Topologies
		{
			get{return this.topologies;}
		}
			
		internal QualifiedMap QualifiedMap
		{
			get{return this.qualified;}
		}

		internal PrincipleMap PrincipleMap
		{
			get{return this.principle;}
		}
	
		internal CellMap CellMap
		{
			get{return this.cellMap;}
		}
		#endregion

		#region operations
		/// <summary>
		/// Throws if either device or its ProductType is null; a missing cell means not compatible.
		/// </summary>
		internal bool DetermineCompatibility(Device principle, Device qualified, Query query)
		{
            string key = this.GenerateNeutralizedKey(principle.ProductType.Name,qualified.ProductType.Name);
			if( key != null && this.CellMap.Contains(key) == true) 
			{
				Cell c = this.CellMap[key];
				return(c.IsCompatible(query));
			}
			return(false);
		}
			
		/// <summary>
		/// True when the two group labels match this matrix in either order, and never for a matrix
		/// with no principle or no qualified entries.
		/// </summary>
		internal bool IsMatch( string TypeOne, string TypeTwo )
		{
			// if Matrix is empty then no match can exist
			if( this.QualifiedMap.Count < 1 
				|| this.PrincipleMap.Count < 1 )
			{
				return false;
			}

			// if matrix group label matches the query map then matrix is valid.
			if ( this.PrincipleGroup == TypeOne
				 && this.QualifiedGroup == TypeTwo )
			{
				return true;
			}
			// if reveresed order of matrix group label matches the query map then matrix is valid.
			if ( this.PrincipleGroup == TypeTwo
				 && this.QualifiedGroup == TypeOne )
			{
				return true;
			}
			// otherwise , no match can be found
			return false; 
		}
		
		/// <summary>
		/// Collects every qualified and principle entry whose cell with the given device is
		/// compatible under the query. Entries are looked up from both sides because the key is
		/// order neutral.
		/// </summary>
		internal DeviceMap buildQualifiedList(Device device, Query query)
		{
			DeviceMap deviceMap = new DeviceMap();
			Qualified item = null;
			Principle principle = null;
			
			// product symetric if compatibilies were halved.
			for(int i = 0; i < this.QualifiedMap.Count; i++)
			{
				item = this.QualifiedMap[i];
                string key = this.GenerateNeutralizedKey(device.ProductType.Name, item.Name);
				if(key != null)
                {
                    if(this.CellMap.Contains(key) == true) 
				    {
					    Cell cell = this.CellMap[key];
					    if(cell.IsCompatible(query))
                        {
                            deviceMap.Add(item.Name, item.Product);
                        }
                    }
                }
			}
			for(int i = 0; i < this.PrincipleMap.Count; i++)
			{
				principle = this.PrincipleMap[i];
                string key = this.GenerateNeutralizedKey(device.ProductType.Name, principle.Name);
                if(key != null)
                {
                    if(this.CellMap.Contains(key) == true) 
				    {
					    Cell cell = this.CellMap[key];
					    if(cell.IsCompatible(query))
                        {
                            deviceMap.Add(principle.Name,principle.Product);
                        }
                    }
                }
			}
			return(deviceMap);
		}

        /// <summary>
        /// Joins the two names with "$", smaller first under string.Compare, so ("b","a") and
        /// ("a","b") both give "a$b". Equal names give "a$a". The result is never null.
        /// </summary>
        public string GenerateNeutralizedKey(string principle, string qualified)
        {
            string key = null;
            int comparison = string.Compare(principle,qualified);
			if(comparison > 0)
			{
				key = qualified +"$"+ principle;
			}
			else if(comparison < 0)
			{
				key = principle +"$"+ qualified;
			}
			else
			{
				// if comparison is zero, then principle and qualified are the same.
				key = principle +"$"+ qualified;
			}
            return(key);
        }
        #endregion
	}
}
