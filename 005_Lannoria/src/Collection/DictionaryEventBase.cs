/*
 * Dictionary bases that write themselves to XML as Item, Key and Value elements, and a composite
 * dictionary that holds sub-dictionaries. WriteXml and ReadXml build XmlSerializers from KeyType
 * and ValueType, so a subclass must override both before either runs. CompositeDictionaryBase
 * stores each sub-dictionary under its ValueType. It resolves a requested type to the first stored
 * sub-dictionary whose ValueType equals that type or is a base of it.
 */
using System.Collections;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Lannoria.Collection
{
	[Serializable()]
	public abstract class DictionaryEventBase : DictionaryBase, IEnumerable, IXmlSerializable
	{
		/// <summary>
		/// Exposes the live inner Hashtable, so changes made through it skip DictionaryBase's On*
		/// hooks.
		/// </summary>
		public Hashtable DictionaryEntries
		{
			get
			{
				return InnerHashtable;
			}
		}

		/// <summary>
		/// Yields values only, not DictionaryEntry pairs; the composite's foreach loops rely on
		/// this to receive sub-dictionaries.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return Dictionary.Values.GetEnumerator();
		}

		/// <summary>
		/// The base versions throw, so every subclass has to override both type properties.
		/// </summary>
		public virtual Type KeyType
		{
			get
			{
				throw new Exception("KeyType not implemented");
			}
		}

		public virtual Type ValueType
		{
			get
			{
				throw new Exception("KeyType not implemented");
			}
		}

		public void ReadXml(XmlReader r)
		{
			// Note this assumes that the value is not derived, but rather the actual value

			XmlSerializer keyserial = new XmlSerializer(KeyType);
			XmlSerializer valserial = new XmlSerializer(ValueType);

			// Steps past the node the serializer is positioned on, onto the wrapper element named
			// after the runtime type, which is the shape WriteXml emits.
			r.Read();
			r.ReadStartElement(GetType().Name);
			while(XmlNodeType.EndElement != r.NodeType)
			{
				r.ReadStartElement("Item");
				r.ReadStartElement("Key");
				object keyObject = keyserial.Deserialize(r);
				r.ReadEndElement();
				r.ReadStartElement("Value");
				object valObject = valserial.Deserialize(r);
				r.ReadEndElement();
				// Hashtable rejects a duplicate key, so repeated keys in the input throw here.
				Dictionary.Add(keyObject,valObject);
				r.ReadEndElement();
				r.MoveToContent();
			}
			r.ReadEndElement();
		}

		public void WriteXml(XmlWriter w)
		{
			// Note this assumes that the value is not derived, but rather the actual value

			XmlSerializer keyserial = new XmlSerializer(KeyType);
			XmlSerializer valserial = new XmlSerializer(ValueType);

			// Output shape is TypeName, then for each entry Item holding Key and Value, each
			// wrapping a serialized object.
			w.WriteStartElement(GetType().Name);
			foreach(DictionaryEntry entry in Dictionary)
			{
				w.WriteStartElement("Item");
				w.WriteStartElement("Key");
				keyserial.Serialize(w,entry.Key);
				w.WriteEndElement();
				w.WriteStartElement("Value");
				valserial.Serialize(w,entry.Value);
				w.WriteEndElement();
				w.WriteEndElement();
			}
			w.WriteEndElement();
		}

		public System.Xml.Schema.XmlSchema GetSchema()
		{
			return null;
		}
	}

	[Serializable()]
	public abstract class CompositeDictionaryBase : DictionaryEventBase
	{
		protected void Add(DictionaryEventBase subdictionary)
		{
			// Keyed by the sub-dictionary's ValueType, so a second sub-dictionary with the same
			// ValueType throws.
			Dictionary.Add(subdictionary.ValueType,subdictionary);
		}

		/// <summary>
		/// Matches the type or a subclass of it, and removes the matched sub-dictionary by its key.
		/// </summary>
		protected void Remove(Type type)
		{
			// Only the first match in Hashtable order is removed; with no match nothing happens.
			foreach(DictionaryEventBase subdictionary in this)
			{
				if(subdictionary.ValueType.Equals(type) || type.IsSubclassOf(subdictionary.ValueType))
				{
					Dictionary.Remove(subdictionary.ValueType);
					break;
				}
			}
		}
	
		protected bool Contains(Type type)
		{
			foreach(DictionaryEventBase subdictionary in this)
			{
				if(subdictionary.ValueType.Equals(type) || type.IsSubclassOf(subdictionary.ValueType))
					return true;
			}
			return false;
		}
		protected void Clear()
		{
			// Empties each sub-dictionary before dropping them; this hides DictionaryBase.Clear,
			// so a call through a base-typed reference skips that step.
			foreach(DictionaryEventBase subdictionary in this)
			{
				subdictionary.Clear();
			}
			base.Clear();
		}

		protected virtual DictionaryEventBase this[Type type]
		{
			get
			{
				foreach(DictionaryEventBase subdictionary in this)
				{
					if(subdictionary.ValueType.Equals(type) || type.IsSubclassOf(subdictionary.ValueType))
					{
						return subdictionary;
					}
				}
				// Reached when no stored ValueType equals the requested type or is a base of it.
				throw new Exception("Unable to determine type. Please inform program vendor about this error message");
			}
		}

		public override Type KeyType
		{
			get
			{
				return typeof(System.Type);
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(Lannoria.Collection.DictionaryEventBase);
			}
		}
	}
}	
