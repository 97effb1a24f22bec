/*
 * Identifies a model by a name and a node-group flag, which start empty and false. Equality and
 * hashing use exactly these two values, so a Model can serve as a key.
 */
namespace Lannoria.Product.Definition {
	using System;
	using System.Diagnostics;

	[Serializable]
	public class Model
	{
		private string modelName;
		private bool isNodeGroup;

		public Model()
		{
			this.isNodeGroup = false;
			this.modelName = string.Empty;
		}

		public string ModelName
		{
			get
			{
				return this.modelName;
			}
			set
			{
				this.modelName = value;
			}
		}

		public bool IsNodeGroup
		{
			get
			{
				return this.isNodeGroup;
			}
			set
			{
				this.isNodeGroup = value;
			}
		}

		public override bool Equals(object obj)
		{
			// Only an object of exactly the same runtime type can match, so a subclass instance
			// never equals a plain Model.
			if (obj.GetType().Equals(this.GetType()))
			{
				Model that = (Model) obj;
				// The string comparison is by value and case-sensitive, so "A1" and "a1" count as
				// different models.
				if ((that.modelName == this.modelName)&&
					(that.isNodeGroup == this.isNodeGroup) )
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The hash comes from ModelName and IsNodeGroup, so two equal models hash alike and
		/// behave as the same key in hash-based collections.
		/// </summary>
		public override int GetHashCode()
		{
			return (this.modelName == null ? 0 : this.modelName.GetHashCode()) ^ this.isNodeGroup.GetHashCode();
		}

		public void Print()
		{
			Trace.Write("Class Model Start*****", string.Empty);
			Trace.Write(this.modelName, "Model Name");
			Trace.Write(this.isNodeGroup.ToString(), "Is Node Group");
			Trace.Write("Class Model End*****", string.Empty);
		}
	}
}
