using System;
using System.ComponentModel;
using System.Linq;

namespace Garvevia
{
	/// <summary>
	/// List of charts. Charts are found in it by InstanceID.
	/// </summary>
	public class ChartInfoList : BindingList<ChartInfo>
	{
		/// <summary>
		/// With the check on, a chart added while another one in the list holds its InstanceID
		/// gets a new InstanceID, so each id stays unique in the list.
		/// </summary>
		public bool EnableCheck { get; set; }

		protected override void InsertItem(int index, ChartInfo item)
		{
			if (EnableCheck && item != null && this.Any(ci => ci.InstanceID == item.InstanceID))
				item.InstanceID = Guid.NewGuid();
			base.InsertItem(index, item);
		}
	}
}
