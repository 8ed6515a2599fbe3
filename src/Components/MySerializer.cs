using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Garvevia.Components.Misc
{
	/// <summary>
	/// Writes and reads an object of type T as an XML file.
	/// </summary>
	public static class MySerializer<T>
	{
		/// <summary>
		/// Writes obj to path. Any failure gives false.
		/// </summary>
		public static bool SaveToXml(T obj, string path)
		{
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(T));
				using (StreamWriter writer = new StreamWriter(path, false, Encoding.UTF8))
					serializer.Serialize(writer, obj);
				return true;
			}
			catch (Exception e)
			{
				Garvevia.Misc.TraceException(e);
				return false;
			}
		}

		/// <summary>
		/// Reads obj from path. With catchErrors a failure gives false and obj the default of T;
		/// without it the exception reaches the caller.
		/// </summary>
		public static bool LoadFromXml(out T obj, string path, bool catchErrors)
		{
			obj = default(T);
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(T));
				using (StreamReader reader = new StreamReader(path, true))
					obj = (T)serializer.Deserialize(reader);
				return true;
			}
			catch (Exception e) when (catchErrors)
			{
				Garvevia.Misc.TraceException(e);
				return false;
			}
		}
	}
}
