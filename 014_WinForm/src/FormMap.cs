namespace WinForm 
{
	using System;
	using System.Windows.Forms;
	
	using Lannoria.Collection;

	/// <summary>
	/// Summary description for FormMap.
	/// </summary>
	public class FormMap: DictionaryEventBase
	{
		/// <summary>
		/// Maps a screen name to the form that shows it.
		/// </summary>
		public FormMap()
		{
		}
		/// <summary>
		/// The getter gives null for a name with no form. The setter adds the key or overwrites
		/// its value.
		/// </summary>
		public Form this[String key]
		{
			get
			{
				return (Form) this.Dictionary[key];
			}

			set
			{
				this.Dictionary[key] = value;
			}
		}

		public void Add(String key, Form obj)
		{
			// Null keys and keys already present are ignored without an error. The first form
			// stored for a key is kept.
			if(key != null && !this.Dictionary.Contains(key))
			{
				this.Dictionary.Add(key,obj);  
			}
		}

		public void Remove(string key)
		{
            this.Dictionary.Remove(key);
		}

		public bool Contains(string key)
		{
			return this.Dictionary.Contains(key);
		}
	}

}
