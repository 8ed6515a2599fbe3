/*
 * Makes a dictionary with a default value round-trip through XmlSerializer. WriteXml emits Default
 * when it is not null, then one item element per entry, with its key and value each written by a
 * serializer for that type. ReadXml walks the same layout back, setting Default or storing each
 * entry through the indexer. Both call InitSerializers first, because the static serializers are
 * shared by every instance of one closed generic type.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Garvevia
{
	/// <summary>
	/// EDictionary that XmlSerializer can write and read, Default included:
	/// &lt;Default&gt;value&lt;/Default&gt; followed by &lt;item&gt;&lt;key&gt;..&lt;/key&gt;&lt;value&gt;..&lt;/value&gt;&lt;/item&gt; entries.
	/// </summary>
	public class SerializableDictionary<TKey, TValue> : EDictionary<TKey, TValue>, IXmlSerializable
	{
		private const string DEFAULT = "Default";
		private const string ITEM = "item";
		private const string KEY = "key";
		private const string VALUE = "value";

		// Made on first use: a dictionary that is never written to XML needs no serializer for its types.
		private static XmlSerializer keySerializer;
		private static XmlSerializer valueSerializer;

		private static void InitSerializers()
		{
			if (keySerializer == null)
				keySerializer = new XmlSerializer(typeof(TKey));
			if (valueSerializer == null)
				valueSerializer = new XmlSerializer(typeof(TValue));
		}

		public SerializableDictionary() { }

		public SerializableDictionary(TValue defaultValue) : base(defaultValue) { }

		public SerializableDictionary(IEqualityComparer<TKey> comparer) : base(comparer) { }

		public SerializableDictionary(IEqualityComparer<TKey> comparer, IDictionary<TKey, TValue> dictionary)
			: base(comparer, dictionary) { }

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			InitSerializers();
			// IsEmptyElement must be read before Read moves past the start tag; an empty wrapper
			// such as <dict/> has no end tag, so the method returns without reading one.
			bool wasEmpty = reader.IsEmptyElement;
			reader.Read();
			if (wasEmpty)
				return;

			reader.MoveToContent();
			// Loops until the wrapper's end tag. Any child not named Default is taken as an item,
			// and ReadStartElement throws if its name is different.
			while (reader.NodeType != XmlNodeType.EndElement && reader.NodeType != XmlNodeType.None)
			{
				if (reader.Name == DEFAULT)
				{
					reader.ReadStartElement(DEFAULT);
					reader.MoveToContent();
					Default = (TValue)valueSerializer.Deserialize(reader);
					reader.MoveToContent();
					reader.ReadEndElement();
				}
				else
				{
					reader.ReadStartElement(ITEM);
					reader.MoveToContent();
					reader.ReadStartElement(KEY);
					reader.MoveToContent();
					TKey key = (TKey)keySerializer.Deserialize(reader);
					reader.MoveToContent();
					reader.ReadEndElement();
					reader.MoveToContent();
					reader.ReadStartElement(VALUE);
					reader.MoveToContent();
					TValue value = (TValue)valueSerializer.Deserialize(reader);
					reader.MoveToContent();
					reader.ReadEndElement();
					this[key] = value;
					reader.MoveToContent();
					reader.ReadEndElement();
				}
				reader.MoveToContent();
			}
			// Consumes the wrapper's end tag so the caller's reader stands after this dictionary.
			reader.ReadEndElement();
		}

		public void WriteXml(XmlWriter writer)
		{
			InitSerializers();
			// A null Default is left out, so it reads back as the parameterless constructor's.
			if (Default != null)
			{
				writer.WriteStartElement(DEFAULT);
				valueSerializer.Serialize(writer, Default);
				writer.WriteEndElement();
			}
			// Entries are written in enumeration order; the wrapper element around them is written
			// by the caller of WriteXml.
			foreach (KeyValuePair<TKey, TValue> pair in this)
			{
				writer.WriteStartElement(ITEM);
				writer.WriteStartElement(KEY);
				keySerializer.Serialize(writer, pair.Key);
				writer.WriteEndElement();
				writer.WriteStartElement(VALUE);
				valueSerializer.Serialize(writer, pair.Value);
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
		}
	}
}
