using System;

namespace Lannoria.Common.Set.UTest
{
	/// <summary>
	/// 
	/// </summary>
	class Fruit
	{
		/// <summary>
		/// 
		/// </summary>
		internal string name = null;
		/// <summary>
		/// 
		/// </summary>
		internal int weight = 0;

		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		/// <param name="weight"></param>
		internal Fruit(string name, int weight)
		{
			this.name = name;
			this.weight = weight;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return name + " " + weight;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			// Passing null throws here, before the try block, because GetType is called on it.
			if(obj.GetType() != this.GetType())
			{
                return false;
			}

			try 
			{
				Fruit f = (Fruit)obj;
				// Two fruits are equal when their names match and their weight is ignored.
				// GetHashCode still uses identity, so equal fruits can hash differently.
				return name.Equals(f.name);
			}
			catch(Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
