/*
 * Holds a namespace/type/method filter and tests trace items against it. IsMatch first accepts a
 * namespace ending in "*" as a prefix. Otherwise it needs an exact namespace match and then
 * narrows by type and method, where "*" at either level accepts everything below it. Any exception
 * during matching, such as a null field, is printed to the console and counts as no match.
 */
namespace Lannoria.Diagnostics
{
	using System;

	public class ViewItem
	{
		string namespace_ = String.Empty;
		string type = String.Empty;
		string method = String.Empty;

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="namespace_">namespace</param>
		/// <param name="type">type</param>
		/// <param name="method">method</param>
		public ViewItem(string namespace_, string type, string method)
		{ 
			this.Namespace = namespace_;
			this.Type = type;
			this.Method = method;
		}

		public ViewItem() : this(String.Empty, String.Empty, String.Empty) 
		{}

		public ViewItem(string namespace_) : this(namespace_, String.Empty, String.Empty) 
		{}

		public ViewItem(string namespace_, string type) : this(namespace_, type, String.Empty) 
		{}

		/// <summary>
		/// checking 
		/// </summary>
		internal bool IsMatch(TraceItem ti)
		{
			try
			{
                // A trailing "*" drops the last two characters, so "Lannoria.*" becomes "Lannoria" and
                // any entry whose namespace starts with it matches.
                if( this.Namespace.EndsWith("*") )
                {
                    // Math.Max stops a lone "*" from giving a negative length; "*" becomes an
                    // empty prefix, which matches every namespace.
                    string name_space = this.Namespace.Substring(0, Math.Max(0, this.Namespace.Length-2));
                    if( ti.Namespace.StartsWith(name_space) )
                        return true;
                }
				/// custom(namespace)
				if(this.Namespace.Equals(ti.Namespace))
				{
					/// all
					if(this.Type.Equals("*"))
						return true;

					/// custom(type)
					if(this.Type.Equals(ti.Type.Name))
					{
						/// all
						if(this.Method.Equals("*"))
							return true;

						/// custom(method)
						if(this.Method.Trim().Equals(ti.Method.Name.Trim()))
							return true;
					}
				}
				// Reached when the namespace, type or method differs. Only the method comparison
				// trims both sides; namespace and type must match exactly, including case.
				return false;
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
				Console.WriteLine(ex.StackTrace);
				return false;
			}
		}

		public string Namespace
		{
			get{ return namespace_; }
			set{ namespace_ = value; }
		}

		public string Type
		{
			get{ return type; }
			set{ type = value; }
		}

		public string Method
		{
			get { return method; }
			set { method = value; }
		}
	}
}
