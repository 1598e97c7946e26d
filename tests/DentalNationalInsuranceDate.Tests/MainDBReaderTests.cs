/*
 * Checks the plan reader window opened by MainForm's Read button. Every test starts on a fresh
 * database where the constructor saves three agreement plans, for A1, B2 and A1, which get IDs 1
 * to 3. Each check then runs inside Harness.WithReader while the modal reader is shown. The checks
 * cover both grid views, filtering and sorting by simulated mouse clicks, the message for an
 * unparsable filter, and closing.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aniko.ADGV;
using DentalNationalInsuranceLibrary;
using Xunit;

namespace DentalNationalInsuranceDate.Tests
{
	public class MainDBReaderTests : IDisposable
	{
		/// <summary>
		/// Field initializers run before the constructor body, so the database is rebuilt empty
		/// before the three plans are saved.
		/// </summary>
		private readonly MainForm form = Harness.Open();

		public MainDBReaderTests()
		{
			form.SavePlan("A1", new DateTime(2026, 1, 10));
			form.SavePlan("B2", new DateTime(2026, 2, 10));
			form.SavePlan("A1", new DateTime(2026, 3, 10));
		}

		public void Dispose()
		{
			form.Close();
		}

		private static object[] Column(DataGridView grid, string column)
		{
			return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[column].Value).ToArray();
		}

		/// <summary>Clicks inside a cell (row -1: the column header) as the mouse does under Mono, then lets posted work run.</summary>
		private static void Click(AdvancedDataGridView grid, MouseButtons button, string column, int row)
		{
			System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
			// The point lies 2 pixels inside the cell so the control's own hit-test finds that
			// cell. Without DoEvents, the filter the grid posts with BeginInvoke would not yet be
			// applied when the caller asserts.
			grid.Raise("OnMouseClick", new MouseEventArgs(button, 1, cell.X + 2, cell.Y + 2, 0));
			Application.DoEvents();
		}

		[Fact]
		public void Reader_ListsThePlansDecrypted()
		{
			form.WithReader(reader =>
			{
				// The main form is hidden while the reader is open and visible again once it
				// closes, as checked after WithReader returns.
				Assert.False(form.Visible);
				Assert.Equal("Zahnärztliche Kassentermine v1.0", reader.Text);

				AdvancedDataGridView grid = reader.Find<AdvancedDataGridView>("anikoADGV");
				Assert.Equal(new object[] { "A1", "B2", "A1" }, Column(grid, "Patient"));
				Assert.Equal(new object[] { 1, 2, 3 }, Column(grid, "ID"));
				Assert.All(Column(grid, "Type"), type => Assert.Equal("Vereinbarung", type));
				Assert.Equal(new DateTime(2026, 1, 10).ToShortDateString(), Column(grid, "Ait")[0]);
				Assert.True((DateTime.Now - (DateTime)Column(grid, "SavedDate")[0]).TotalMinutes < 5);

				DataGridView table = reader.Find<DataGridView>("anikoDGV");
				// The plain table shows all eleven stored columns under their lower-case database
				// names, with the save time already a DateTime.
				Assert.Equal(11, table.Columns.Count);
				Assert.Equal(new object[] { "A1", "B2", "A1" }, Column(table, "patient"));
				Assert.IsType<DateTime>(Column(table, "timestamp")[0]);
			});

			Assert.True(form.Visible);
		}

		[Fact]
		public void Reader_FiltersAndSortsFromTheGrid()
		{
			// Saved on days whose text in the usual date formats sorts in another order.
			DateTime[] saved = { new DateTime(2026, 2, 1, 12, 0, 0), new DateTime(2025, 10, 1, 12, 0, 0), new DateTime(2026, 11, 5, 12, 0, 0) };

			for (int i = 0; i < saved.Length; i++)
			{
				// Stores each plan's save time as encrypted Unix seconds of a chosen day, the form
				// the reader decodes. Sorting by SavedDate must then compare dates, not their
				// text.
				Harness.Execute("UPDATE walk_of_life SET timestamp = @timestamp WHERE id = @id",
					new SQLiteParameter("@timestamp", DenilENCGenerator.Encrypt(new DateTimeOffset(saved[i]).ToUnixTimeSeconds().ToString())),
					new SQLiteParameter("@id", i + 1));
			}

			form.WithReader(reader =>
			{
				AdvancedDataGridView grid = reader.Find<AdvancedDataGridView>("anikoADGV");

				Click(grid, MouseButtons.Right, "Patient", 0);
				Assert.Equal(new object[] { 1, 3 }, Column(grid, "ID"));

				// Row 1 is now plan 3, because the Patient filter already hides plan 2; the new ID
				// clause is joined to the earlier one with AND.
				Click(grid, MouseButtons.Right, "ID", 1);
				Assert.Equal("([Patient] IN ('A1')) AND ([ID] IN (3))", grid.FilterString);
				Assert.Equal(new object[] { 3 }, Column(grid, "ID"));

				Click(grid, MouseButtons.Right, "ID", -1);
				Assert.Equal(new object[] { 1, 3 }, Column(grid, "ID"));

				Click(grid, MouseButtons.Right, "Patient", -1);
				Assert.Equal(new object[] { 1, 2, 3 }, Column(grid, "ID"));

				Click(grid, MouseButtons.Left, "ID", -1);
				Click(grid, MouseButtons.Left, "ID", -1);
				Assert.Equal(new object[] { 3, 2, 1 }, Column(grid, "ID"));

				Click(grid, MouseButtons.Left, "SavedDate", -1);
				// The order follows the set days (October 2025, February 2026, November 2026), not
				// the IDs.
				Assert.Equal(new object[] { 2, 1, 3 }, Column(grid, "ID"));

				// A right click on a DateTime cell gives a DateTime(...) literal, which must
				// filter without an error box; after the date sort, row 1 is plan 1.
				Assert.False(Harness.ShowsMessageBox(() => Click(grid, MouseButtons.Right, "SavedDate", 1)));
				Assert.Equal(new object[] { 1 }, Column(grid, "ID"));
			});
		}

		[Fact]
		public void Reader_ShowsAFilterItCannotParse_AndKeepsTheRows()
		{
			form.WithReader(reader =>
			{
				AdvancedDataGridView grid = reader.Find<AdvancedDataGridView>("anikoADGV");
				// FilterString has a private setter, so reflection sets a LIKE clause that the
				// converter leaves as it is. The handler is then called directly, as the grid's
				// event would.
				typeof(AdvancedDataGridView).GetProperty("FilterString").SetValue(grid, "([Patient] LIKE 'A%')");

				Assert.True(Harness.ShowsMessageBox(() => typeof(MainDBReader).GetMethod("anikoADGV_FilterStringChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(reader, new object[] { grid, new AdvancedDataGridView.FilterEventArgs() })));
				Assert.Equal(3, Column(grid, "ID").Length);
			});
		}

		[Fact]
		public void Reader_SwitchesViews_AndClosesWithCloseOrEscape()
		{
			form.WithReader(reader =>
			{
				CheckBox view = reader.Find<CheckBox>("cbFilter");
				view.Checked = false;
				Assert.False(reader.Find<AdvancedDataGridView>("anikoADGV").Visible);
				Assert.True(reader.Find<DataGridView>("anikoDGV").Visible);

				view.Checked = true;
				Assert.True(reader.Find<AdvancedDataGridView>("anikoADGV").Visible);
				Assert.False(reader.Find<DataGridView>("anikoDGV").Visible);

				reader.PressButton("btnClose");
				Assert.False(reader.Visible);
			});

			Assert.True(form.Visible);
			Assert.True(form.Enabled);

			form.WithReader(reader =>
			{
				bool closing = false;
				reader.FormClosing += (s, e) => closing = true;

				// Escape arrives as a key press. It is enough that closing starts, since
				// WithReader closes the reader if it is still visible.
				reader.Raise("OnKeyPress", new KeyPressEventArgs((char)Keys.Escape));
				Assert.True(closing);
			});
		}
	}
}
