using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DentalNationalInsuranceDate.Tests
{
	/// <summary>
	/// Opens the program's forms as Program does, on a fresh database beside the runner's exe.
	/// </summary>
	static class Harness
	{
		public static string Dir => Path.GetDirectoryName(Application.ExecutablePath);

		public static string DatabasePath => Path.Combine(Dir, "denida.db");

		public static MainForm Open()
		{
			File.Delete(DatabasePath);
			Execute(File.ReadAllText(Path.Combine(Dir, "denida.sql")));

			MainForm form = new MainForm();
			form.Show();
			return form;
		}

		/// <summary>Runs SQL on the database through a connection of its own, as another program would.</summary>
		public static void Execute(string sql, params SQLiteParameter[] parameters)
		{
			using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + DatabasePath))
			using (SQLiteCommand command = new SQLiteCommand(sql, connection))
			{
				connection.Open();
				command.Parameters.AddRange(parameters);
				command.ExecuteNonQuery();
			}
		}

		public static T Find<T>(this Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true).Single();
		}

		public static void PressButton(this Control root, string name)
		{
			root.Find<Button>(name).PerformClick();
		}

		/// <summary>Raises a protected On... event method of a control, as a click or key would.</summary>
		public static void Raise(this Control control, string method, EventArgs e)
		{
			control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		/// <summary>Chooses a type and a step, picks the day in the calendar and clicks Calculate.</summary>
		public static void Calculate(this MainForm form, int type, int step, DateTime day)
		{
			ComboBox types = form.Find<ComboBox>("cbAttendance");

			if (types.SelectedIndex != type)
			{
				types.SelectedIndex = type;
			}

			form.Find<ComboBox>("cbAttendanceLastEvent").SelectedIndex = step;
			form.Find<CalendaRock.Calendar>("calRock").SelectedDate = day;
			form.PressButton("btnCalculate");
		}

		/// <summary>Calculates both steps of an agreement plan for the patient, so that it can be saved.</summary>
		public static void PlanAgreement(this MainForm form, string patient, DateTime day)
		{
			form.Find<RichTextBox>("rtbPatient").Text = patient;
			form.Calculate(0, 0, day);
			form.Calculate(0, 1, day.AddMonths(4));
		}

		/// <summary>Saves an agreement plan (its two steps) for the patient.</summary>
		public static void SavePlan(this MainForm form, string patient, DateTime day)
		{
			form.PlanAgreement(patient, day);
			form.PressButton("btnSave2Db");
		}

		/// <summary>Runs the action, closing each message box it shows; true when one was shown.</summary>
		public static bool ShowsMessageBox(Action action)
		{
			bool shown = false;
			Timer closer = new Timer { Interval = 100 };

			closer.Tick += (s, e) =>
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
				{
					shown = true;
					closer.Stop();
					box.Close();
				}
			};

			closer.Start();
			action();
			closer.Dispose();
			return shown;
		}

		/// <summary>
		/// Clicks Read and, once the modal reader is up, runs the check on it and closes it.
		/// </summary>
		public static void WithReader(this MainForm form, Action<MainDBReader> check)
		{
			Exception failure = null;
			bool ran = false;
			Timer timer = new Timer { Interval = 100 };

			timer.Tick += (s, e) =>
			{
				MainDBReader reader = Application.OpenForms.OfType<MainDBReader>().FirstOrDefault();

				if (reader == null || !reader.Visible)
				{
					return;
				}

				timer.Stop();
				ran = true;

				try
				{
					check(reader);
				}
				catch (Exception ex)
				{
					failure = ex;
				}

				if (reader.Visible)
				{
					reader.Close();
				}
			};

			timer.Start();
			form.PressButton("btnReadDb");
			timer.Dispose();
			Assert.True(ran, "the reader did not open");

			if (failure != null)
			{
				throw new Exception("check on the reader failed", failure);
			}
		}
	}
}
