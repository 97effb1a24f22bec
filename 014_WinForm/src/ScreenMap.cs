/*
 * Maps string keys to EnumScreens values, stored in the Dictionary inherited from
 * DictionaryEventBase.
 */
namespace WinForm 
{
	using System;
	using System.Drawing.Imaging;
	using System.Windows.Forms;
	using System.Net.Sockets;
	using System.Resources;
	using System.Xml.XPath;
	
	using Lannoria.Collection;
	using Lannoria.UILogic;
	using Lannoria.UILogic.Screens;
	using Lannoria.UILogic.Screens.Control.UIData;
	using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

	/// <summary>
	/// Summary description for ScreenMap.
	/// </summary>
	public class ScreenMap: DictionaryEventBase
	{
		public ScreenMap()
		{
		}
		public EnumScreens this[String key]
		{
			get
			{
				// The stored object is cast back to EnumScreens on each read.
				return (EnumScreens) this.Dictionary[key];
			}

			set
			{
				this.Dictionary[key] = value;
			}
		}

		/// <summary>
		/// Ignores null keys and keys already present without any error, while the indexer setter
		/// overwrites an existing value.
		/// </summary>
		public void Add(String key, EnumScreens obj)
		{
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
