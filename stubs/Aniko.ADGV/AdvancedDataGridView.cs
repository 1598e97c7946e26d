// Stand-in for the Aniko.ADGV AdvancedDataGridView control, which no package serves: a
// DataGridView that builds filter and sort strings from mouse clicks and raises events for
// them, leaving the filtering and sorting to the handlers. A left click on a column header
// sorts by it ("[Col] ASC", then "[Col] DESC"); a right click on a cell filters its column to
// that value ("([Col] IN ('value'))", numbers unquoted, a date as "DateTime(y, M, d, h, m, s)",
// columns joined by " AND "); a right click on a column header drops that column's filter.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Aniko.ADGV
{
	public class AdvancedDataGridView : DataGridView
	{
		public class FilterEventArgs : EventArgs { }

		public class SortEventArgs : EventArgs { }

		public event EventHandler<FilterEventArgs> FilterStringChanged;

		public event EventHandler<SortEventArgs> SortStringChanged;

		// Column name and its filter clause, in the order the filters were set.
		private readonly List<KeyValuePair<string, string>> filters = new List<KeyValuePair<string, string>>();

		public string FilterString { get; private set; } = "";

		public string SortString { get; private set; } = "";

		public bool FilterAndSortEnabled { get; set; }

		public bool FilterStringChangedInvokeBeforeDatasourceUpdate { get; set; }

		public bool SortStringChangedInvokeBeforeDatasourceUpdate { get; set; }

		protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnColumnHeaderMouseClick(e);

			if (!FilterAndSortEnabled)
			{
				return;
			}

			string column = Columns[e.ColumnIndex].DataPropertyName;

			if (e.Button == MouseButtons.Left)
			{
				SortString = SortString == "[" + column + "] ASC" ? "[" + column + "] DESC" : "[" + column + "] ASC";
				SortStringChanged?.Invoke(this, new SortEventArgs());
			}
			else if (e.Button == MouseButtons.Right)
			{
				SetFilter(column, null);
			}
		}

		protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnCellMouseClick(e);

			if (FilterAndSortEnabled && e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
			{
				string column = Columns[e.ColumnIndex].DataPropertyName;
				object value = Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
				string text = value is DateTime date
					? "DateTime(" + date.ToString("yyyy, M, d, H, m, s", CultureInfo.InvariantCulture) + ")"
					: value is IConvertible number && number.GetTypeCode() >= TypeCode.SByte && number.GetTypeCode() <= TypeCode.Decimal
					? number.ToString(CultureInfo.InvariantCulture)
					: "'" + Convert.ToString(value).Replace("'", "''") + "'";

				// Posted: Mono's OnMouseClick reads the clicked cell again after this returns.
				BeginInvoke((Action)(() => SetFilter(column, "([" + column + "] IN (" + text + "))")));
			}
		}

		// Replaces the column's clause (null drops it), then sets FilterString and raises its event.
		private void SetFilter(string column, string clause)
		{
			filters.RemoveAll(f => f.Key == column);

			if (clause != null)
			{
				filters.Add(new KeyValuePair<string, string>(column, clause));
			}

			FilterString = string.Join(" AND ", filters.Select(f => f.Value));
			FilterStringChanged?.Invoke(this, new FilterEventArgs());
		}
	}
}
