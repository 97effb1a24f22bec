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
		/// Gives null for a name with no form.
		/// </summary>
		public Form this[String key]
		{
			get
			{
				return (Form) this.Dictionary[key];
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
	}

}
