/*
 * Maps chart types to strings in a serializable dictionary.
 */
using System.Security.Permissions;
using Garvevia.Properties;

namespace Garvevia
{
	public class ObjSetExc : SerializableDictionary<ChartType, string>
	{
		/// <summary>
		/// The base dictionary gets the configured object set name setting when constructed.
		/// </summary>
		public ObjSetExc() : base(Settings.Default.ObjSetName)	{ }
	}
}
