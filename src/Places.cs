using System;
using System.Data;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using GenericParsing;
using Garvevia.Properties;

namespace Garvevia
{
	/// <summary>
	/// The place database the location search reads: table "Place", loaded from places.csv
	/// (';'-separated, a header row with the column names) in the PlaceDatabasePath folder.
	/// Lat and Lon are in DD.MMSS, south and west negative; TimeZoneID is an IANA zone id.
	/// </summary>
	public class Places : DataSet
	{
		public const string FILE_NAME = "places.csv";

		private Task _loading;

		public Places()
		{
			DataSetName = "Places";
			Tables.Add(new PlaceDataTable());
		}

		public bool Loaded { get; private set; }

		/// <summary>Starts loading on a worker thread unless it is running or done.</summary>
		public void LoadAsync()
		{
			if (Loaded || (_loading != null && !_loading.IsCompleted))
				return;
			_loading = Task.Run(() => Load());
		}

		public void WaitForLoading()
		{
			if (_loading != null)
				_loading.Wait();
		}

		/// <summary>Fills the table from the file; a missing or unreadable file leaves Loaded false.</summary>
		public bool Load()
		{
			var table = (PlaceDataTable)Tables["Place"];
			try
			{
				var parser = new GenericParserAdapter
				{
					ColumnDelimiter = ';',
					FirstRowHasHeader = true,
					TextQualifier = '"',
					TrimResults = true
				};
				parser.SetDataSource(Path.Combine(Settings.Default.PlaceDatabasePath, FILE_NAME), Encoding.UTF8);
				DataTable src = parser.GetDataTable();
				parser.Close();

				table.BeginLoadData();
				table.Clear();
				foreach (DataRow r in src.Rows)
				{
					DataRow row = table.NewRow();
					foreach (DataColumn c in table.Columns)
						if (src.Columns.Contains(c.ColumnName))
							row[c] = r[c.ColumnName];
					table.Rows.Add(row);
				}
				table.EndLoadData();
				table.AcceptChanges();
				Loaded = true;
			}
			catch (Exception)
			{
				Loaded = false;
			}
			return Loaded;
		}

		public class PlaceDataTable : DataTable
		{
			public PlaceDataTable() : base("Place")
			{
				foreach (var name in new[] { "Place_ID", "name", "localname", "AltNames", "fullname", "Lat", "Lon", "TimeZoneID", "CountryCode", "RegCode" })
					Columns.Add(name, typeof(string));
				PrimaryKey = new[] { Columns["Place_ID"] };
			}

			protected override Type GetRowType()
			{
				return typeof(PlaceRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new PlaceRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new PlaceDataTable();
			}
		}

		public class PlaceRow : DataRow
		{
			internal PlaceRow(DataRowBuilder builder) : base(builder)
			{
			}

			private string Get(string column)
			{
				return this[column] as string;
			}

			public string Place_ID => Get("Place_ID");
			public string FullName => Get("fullname");
			public string Lat => Get("Lat");
			public string Lon => Get("Lon");
			public string TimeZoneID => Get("TimeZoneID");
			public string CountryCode => Get("CountryCode");
			public string RegCode => Get("RegCode");
		}
	}
}
