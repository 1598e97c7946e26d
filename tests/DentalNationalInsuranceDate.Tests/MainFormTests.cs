/*
 * Checks the main planning window, each test on a fresh database and form from Harness.Open. The
 * checks cover startup from the ini file, switching language with the flag images, the steps each
 * attendance type offers, and the windows Calculate gives. They also cover saving an encrypted
 * plan row, a failed save and the reset. Tests that change the thread culture or the ini file
 * restore them in finally blocks for later tests.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DentalNationalInsuranceLibrary;
using Xunit;

namespace DentalNationalInsuranceDate.Tests
{
	public class MainFormTests : IDisposable
	{
		private readonly MainForm form = Harness.Open();

		public void Dispose()
		{
			form.Close();
		}

		private string Text(string name)
		{
			return form.Find<Control>(name).Text;
		}

		private static string Day(int year, int month, int day)
		{
			// Short date text in the current culture, as the form's boxes show it.
			return new DateTime(year, month, day).ToShortDateString();
		}

		[Fact]
		public void Start_LoadsIniAndDatabase_InGerman()
		{
			Assert.Equal("Zahnärztliche Kassentermine v1.0", form.Text);
			Assert.Equal(new[] { "Vereinbarung", "Heilplanerstellung", "regelmäßige Kontrolluntersuchung (RKU)" }, form.Find<ComboBox>("cbAttendance").Items.Cast<string>());
			Assert.Equal("Berechnen", Text("btnCalculate"));
			Assert.Equal(DateTime.Today, form.Find<CalendaRock.Calendar>("calRock").SelectedDate);
			Assert.True(form.Find<Button>("btnDENIP").Visible);
			// On the empty database Read stays hidden; a successful save shows it, a failed one
			// does not.
			Assert.False(form.Find<Button>("btnReadDb").Visible);
		}

		[Fact]
		public void Settings_AreUnescapedAndReadCultureInvariant()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// Under de-DE a comma is the decimal separator, so 0.15 comes out right only because
			// the settings are parsed with the invariant culture.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");

			try
			{
				using (MainForm german = new MainForm())
				{
					german.Show();

					Assert.Equal(0.15, MainSettings.Transparency);
					Assert.Equal("denida.db", MainSettings.SQLitePath);
					// MainSettings.Init keeps values as written, so this real newline must come
					// from the form's unescaping during load.
					Assert.Equal("\n", MainSettings.StringSeparators);
					german.Close();
				}
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void BackDateZero_BlocksPastDays()
		{
			string ini = Path.Combine(Harness.Dir, "denidA.ini");
			string settings = File.ReadAllText(ini);
			// BackDate=0 makes today the earliest day the calendar allows.
			File.WriteAllText(ini, settings.Replace("BackDate=1", "BackDate=0"));

			try
			{
				using (MainForm blocked = new MainForm())
				{
					blocked.Show();

					Assert.Equal(DateTime.Today, blocked.Find<CalendaRock.Calendar>("calRock").MinDate.Date);
					blocked.Close();
				}
			}
			finally
			{
				File.WriteAllText(ini, settings);
			}
		}

		[Fact]
		public void Flags_SwitchTheTexts()
		{
			form.Find<PictureBox>("pictureBoxEng").Raise("OnClick", EventArgs.Empty);

			Assert.Equal("Dental National Insurance Date v1.0", form.Text);
			Assert.Equal("Calculate", Text("btnCalculate"));
			Assert.Equal("Start DeniP", Text("btnDENIP"));

			form.Find<PictureBox>("pictureBoxGer").Raise("OnClick", EventArgs.Empty);

			Assert.Equal("Zahnärztliche Kassentermine v1.0", form.Text);
			Assert.Equal("Berechnen", Text("btnCalculate"));
		}

		[Theory]
		[InlineData(0, 2)]
		[InlineData(1, 3)]
		[InlineData(2, 6)]
		public void AttendanceType_ListsItsSteps(int type, int steps)
		{
			string[] names = new DenilMain().GetAttendanceDateTemplate();

			form.Find<ComboBox>("cbAttendance").SelectedIndex = type;

			// Types 0, 1 and 2 offer the first 2, 3 and 6 steps, and the seventh name labels the
			// next-visit field for each of them.
			Assert.Equal(names.Take(steps), form.Find<ComboBox>("cbAttendanceLastEvent").Items.Cast<string>());
			Assert.Equal(names[6], Text("lblUPT23"));
		}

		[Fact]
		public void Calculate_FillsTheStepAndTheWindow_AndKeepsATypedPatient()
		{
			form.Calculate(2, 0, new DateTime(2026, 1, 10));

			Assert.Equal(Day(2026, 1, 10), Text("txtAIT"));
			// A step on 10 January opens the next window three months and a day later, on 11
			// April, and closes it six months later, on 10 July.
			Assert.Equal(Day(2026, 4, 11), Text("txtFirstDate"));
			Assert.Equal(Day(2026, 7, 10), Text("txtLastDate"));
			// With no patient typed, Calculate fills in a generated ten-character ID.
			Assert.Matches("^[0-9A-F]{10}$", Text("rtbPatient"));

			form.PressButton("btnReset");
			form.Find<RichTextBox>("rtbPatient").Text = "Typed-7";
			form.Calculate(2, 0, new DateTime(2026, 1, 10));

			Assert.Equal("Typed-7", Text("rtbPatient"));
		}

		[Fact]
		public void Calculate_WithoutTheEarlierStep_MarksItRedAndGivesNoWindow()
		{
			// Step 3 is calculated with step 2 never entered, so step 2's box turns red and
			// neither step 3's box nor the window is filled.
			form.Calculate(2, 3, new DateTime(2026, 1, 10));

			Assert.Equal(Color.Red, form.Find<TextBox>("txtUPT12").BackColor);
			Assert.Equal("", Text("txtUPT13"));
			Assert.Equal("", Text("txtFirstDate"));
		}

		[Fact]
		public void Windows_OfEveryTypeAndStep()
		{
			// type, step, first and last day of the next window after a step on 10 January 2026
			var rows = new[]
			{
				(0, 0, Day(2026, 4, 11), Day(2026, 7, 10)),
				(0, 1, Day(2026, 11, 11), Day(2028, 1, 10)),
				(1, 0, Day(2026, 4, 11), Day(2026, 7, 10)),
				(1, 1, Day(2026, 6, 11), Day(2026, 7, 10)),
				(1, 2, Day(2026, 6, 11), Day(2026, 7, 10)),
				(2, 0, Day(2026, 4, 11), Day(2026, 7, 10)),
				(2, 1, Day(2026, 4, 11), Day(2026, 5, 10)),
				(2, 2, Day(2026, 4, 11), Day(2026, 5, 10)),
				(2, 3, Day(2026, 4, 11), Day(2026, 5, 10)),
				(2, 4, Day(2026, 4, 11), Day(2026, 5, 10)),
				(2, 5, Day(2026, 4, 11), Day(2026, 5, 10)),
			};
			// Per type, the index of the last step that can be entered; Save is shown only after
			// it.
			int[] lastStep = { 1, 2, 5 };
			string end = Day(2028, 1, 10);

			foreach (var (type, step, first, last) in rows)
			{
				form.Calculate(type, step, new DateTime(2026, 1, 10));

				Assert.Equal(first, Text("txtFirstDate"));
				Assert.Equal(last, Text("txtLastDate"));

				if (step == 1)
				{
					// After step 1 the end-of-attendance label ends with the day two years after
					// the calculated day.
					Assert.EndsWith(end, Text("lblEndOfAttendance"));
				}

				Assert.Equal(step == lastStep[type], form.Find<Button>("btnSave2Db").Visible);
			}

			// The next-visit field joins the last window, from the final row (type 2, step 5),
			// with the end date.
			Assert.Equal(Day(2026, 4, 11) + " - " + Day(2026, 5, 10) + " / " + end, Text("txtUPT23"));

			// The routine checkup's name, with its ß, must find its attendance row for the plan to be saved.
			form.PressButton("btnSave2Db");
			Assert.True(form.Find<Button>("btnReadDb").Visible);
		}

		[Fact]
		public void Windows_ClampToTheMonthEnd()
		{
			// Month arithmetic clamps to the month's last day. 31 August plus three months is 30
			// November, and one more day gives 1 December; plus six months is 28 February 2026.
			form.Calculate(2, 0, new DateTime(2025, 8, 31));

			Assert.Equal(Day(2025, 12, 1), Text("txtFirstDate"));
			Assert.Equal(Day(2026, 2, 28), Text("txtLastDate"));
		}

		[Fact]
		public void Save_WritesOneEncryptedRow_AndResetsTheForm()
		{
			form.PlanAgreement("P-1", new DateTime(2026, 1, 10));
			string[] shown = { "P-1", Text("txtAIT"), Text("txtBEVaUPT11"), Text("txtUPT21") };

			form.PressButton("btnSave2Db");

			using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Harness.DatabasePath))
			using (SQLiteCommand command = new SQLiteCommand("SELECT attendance_id, patient, ait, beva_upt11, upt21 FROM walk_of_life", connection))
			{
				connection.Open();

				using (SQLiteDataReader reader = command.ExecuteReader())
				{
					Assert.True(reader.Read());
					Assert.Equal(1L, reader.GetInt64(0));

					for (int i = 0; i < shown.Length; i++)
					{
						// Each stored text differs from the shown one but decrypts back to it.
						Assert.NotEqual(shown[i], reader.GetString(i + 1));
						Assert.Equal(shown[i], DenilENCGenerator.Decrypt(reader.GetString(i + 1)));
					}

					Assert.False(reader.Read());
				}
			}

			Assert.Equal(-1, form.Find<ComboBox>("cbAttendance").SelectedIndex);
			Assert.Equal("", Text("rtbPatient"));
			Assert.False(form.Find<Button>("btnSave2Db").Visible);
			Assert.True(form.Find<Button>("btnReadDb").Visible);
		}

		[Fact]
		public void Save_ShowsTheError_AndKeepsThePlan_WhenItsTypeIsNotInTheDatabase()
		{
			form.PlanAgreement("P-1", new DateTime(2026, 1, 10));

			// Removing the type's attendance row after planning makes the save's lookup by name
			// fail, and the plan must be kept for another try.
			Harness.Execute("DELETE FROM attendance WHERE name = @name", new SQLiteParameter("@name", "Vereinbarung"));

			Assert.True(Harness.ShowsMessageBox(() => form.PressButton("btnSave2Db")));

			Assert.Equal("P-1", Text("rtbPatient"));
			Assert.True(form.Find<Button>("btnSave2Db").Visible);
			Assert.False(form.Find<Button>("btnReadDb").Visible);
		}

		[Fact]
		public void Reset_ClearsTheForm()
		{
			form.Calculate(2, 0, new DateTime(2026, 1, 10));

			form.PressButton("btnReset");

			Assert.Equal("", Text("txtAIT"));
			Assert.Equal("", Text("txtFirstDate"));
			Assert.Equal("", Text("rtbPatient"));
			Assert.Empty(form.Find<ComboBox>("cbAttendanceLastEvent").Items);
			Assert.False(form.Find<Button>("btnCalculate").Enabled);
		}
	}
}
