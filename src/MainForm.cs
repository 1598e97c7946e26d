/*
 * A Windows Forms window that takes an attendance type, the last recorded step and a calendar
 * date, then computes the earliest and latest date for the next visit. It also keeps the date of
 * each recorded step in a row of read-only boxes. On load it reads the ini settings and opens the
 * SQLite file, taking the first two table names in alphabetical order as the attendance and record
 * tables, and derives the record table's column lists from its schema. Calculate fills the step
 * boxes one stage at a time, each stage needing the box before it, and IsSaveButtonEnabled shows
 * Save once every box for the chosen type is filled. Save stores the patient id, the step dates
 * and a Unix timestamp, all encrypted, as one new row, while Read hands the shared connection and
 * the column data to a separate reader form.
 */
using CalendaRock;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DentalNationalInsuranceDate.Properties;
using DentalNationalInsuranceLibrary;

namespace DentalNationalInsuranceDate
{

	/// <summary>
	/// All state lives in instance fields shared between the event handlers, and every SQL helper
	/// below relies on the connection that MainForm_Load opens before any button can be used.
	/// </summary>
	public class MainForm : Form
	{
		
		/// <summary>
		/// Both file names are resolved against the executable's directory by IsFileExists and
		/// btnDENIP_Click, not against the working directory.
		/// </summary>
		private static readonly string sIniPath = "denidA.ini";
		private static readonly string sPlanPath = "denidaP.exe";

		/// <summary>
		/// Supplies the attendance type and step templates, and is also handed to the reader form.
		/// </summary>
		private DenilMain denil;

		float transparency;

		/// <summary>
		/// Created on each click of the read button and disposed once its dialog closes; it is null
		/// the rest of the time.
		/// </summary>
		MainDBReader mainDBreader = null;

		/// <summary>
		/// The current language; both fields are replaced together by the flag handlers and read by
		/// SwitchLanguage, SetMessageBox and the calculate handler.
		/// </summary>
		ResourceManager resman;
		CultureInfo cinfo;

		/// <summary>
		/// Only Major and Minor appear in the window and message box titles.
		/// </summary>
		Version appVersion;

		/// <summary>
		/// The single connection opened during load and shared by every SQL helper and by the
		/// reader form.
		/// </summary>
		SQLiteConnection sqlite;

		/// <summary>
		/// dt is the calendar date of the last calculation, and dtFirst and dtLast hold the window
		/// shown in the result boxes; each successful branch of the calculate handler copies dtMin
		/// and dtMax into them, and dtEndOfAttendance is the two-year end used by types 1 and 2.
		/// </summary>
		DateTime dt, dtFirst, dtLast, dtMin, dtMax, dtEndOfAttendance;

		/// <summary>
		/// Template name of the step expected next, shown in the result group title.
		/// </summary>
		string sNextAttendance;

		/// <summary>
		/// delimiter joins column values in SQLRead; denidID is the patient id, kept in step with
		/// rtbPatient and generated by the calculate handler when it is empty.
		/// </summary>
		string delimiter, denidID;

		/// <summary>
		/// Table names and column lists derived during load; tblWOLcolumnsNoID is the column list
		/// without its first entry and serves as the insert column list.
		/// </summary>
		string sRecordCount, tblAttendance, tblWalkOfLife, tblWOLcolumns, tblWOLcolumnsNoID;

		/// <summary>
		/// Raw schema rows of the record table plus the name and type parts split out of them; the
		/// three arrays share their indexes.
		/// </summary>
		string[] stringSeparators, tblWOLcolumnsArray, tblWOLcolumnsNameArray, tblWOLcolumnsTypeArray;

		int iQueries;

		/// <summary>
		/// SQL text built by SQLQueries; only the first five slots hold queries.
		/// </summary>
		string[] sQueries;

		/// <summary>
		/// Step names from the template, in order; indexes 0 to 6 match the step boxes txtAIT
		/// through txtUPT23, as SwitchLanguage's labels show.
		/// </summary>
		string[] attendanceDateArray;

		public MainForm()
		{
			InitializeComponent();
		}



		/// <summary>
		/// Main form loading
		/// </summary>
		#region MainForm_Load
		private void MainForm_Load(object sender, EventArgs e)
		{
			// Created first, because the templates it returns fill the combo boxes and the step
			// labels.
			denil = new DenilMain();

			attendanceDateArray = denil.GetAttendanceDateTemplate();

			appVersion = Assembly.GetExecutingAssembly().GetName().Version;

			// Selects German, which sets cinfo and resman and applies the texts; resman, cinfo and
			// appVersion must exist before GetSettings runs, because its error box reads them.
			pictureBoxGer_Click(sender, e);

			SwitchLanguage();

			// Ends the process when the ini file is missing; every MainSettings value used below
			// is loaded here.
			GetSettings();

			// DateTime.MinValue marks "no window computed yet"; the checks in btnCalculate_Click
			// compare against it.
			dt = dtFirst = dtLast = dtMin = dtMax = dtEndOfAttendance = DateTime.MinValue;

			delimiter = MainSettings.Delimiter;

			transparency = (float)MainSettings.Transparency;

			// Replaces the designer's logo with a copy at the configured opacity.
			this.BackgroundImage = ImageTransparency.ChangeImageOpacity(Resources.dentalNatInsPlanLogo, transparency);

			// The order of these three items must match the cases 0, 1 and 2 used by the
			// attendance handler, the calculate handler and IsSaveButtonEnabled.
			string[] attendanceTemplate = denil.GetAttendanceTypeTemplate();

			cbAttendance.Items.Clear();
			cbAttendance.Items.Add(attendanceTemplate[0]);
			cbAttendance.Items.Add(attendanceTemplate[1]);
			cbAttendance.Items.Add(attendanceTemplate[2]);

			cbAttendance.SelectedIndex = -1;

			// A BackDate of 0 forbids picking a date earlier than now, 1 only preselects today,
			// and any other value keeps the designer defaults.
			if (MainSettings.BackDate == 0)
			{
				calRock.MinDate = DateTime.Now;
			} 
			else if (MainSettings.BackDate == 1)
			{
				calRock.SelectedDate = DateTime.Now;
			}

			// The plan button appears only when the companion executable sits next to this one.
			if (IsFileExists(sPlanPath))
			{
				btnDENIP.Visible = true;
			}

			if (IsFileExists(MainSettings.SQLitePath))
			{
				SQLConnect(MainSettings.SQLitePath);

				// These separators split SQLRead output into rows, so they have to match the
				// Environment.NewLine that SQLRead appends after each row.
				stringSeparators = new string[] { MainSettings.StringSeparators };

				// Table names come back in alphabetical order: the first is taken as the
				// attendance table and the second as the record table, so the file needs at least
				// two tables besides sqlite_sequence.
				string sqlfile = "SELECT name FROM sqlite_master WHERE type = 'table' AND name <> 'sqlite_sequence' ORDER BY 1";
				string[] sqlstr = SQLRead(sqlfile).Trim().Split(stringSeparators, StringSplitOptions.None);

				tblAttendance = sqlstr[0];
				tblWalkOfLife = sqlstr[1];

				// Built only now, because the queries embed the table names found above.
				SQLQueries();

				// COUNT(*) gives one row, which SQLRead returns as the number followed by a line
				// break; Trim leaves just the digits for Convert.ToInt32.
				sRecordCount = SQLRead(sQueries[0]).Trim();

				if (Convert.ToInt32(sRecordCount) > 0)
				{
					btnReadDb.Visible = true;
				}

				// Returns one row per column, each made of the name, the delimiter, the type and a
				// line break.
				string wLcolumns = SQLRead(sQueries[1]);

				tblWOLcolumnsArray = wLcolumns.Split(stringSeparators, StringSplitOptions.None);

				// Splitting text that ends in a separator yields an empty last entry, and dropping
				// the last entry removes it.
				tblWOLcolumnsArray = tblWOLcolumnsArray.Take(tblWOLcolumnsArray.Count() - 1).ToArray();

				tblWOLcolumnsNameArray = new string[tblWOLcolumnsArray.Length];
				tblWOLcolumnsTypeArray = new string[tblWOLcolumnsArray.Length];

				int i = 0;

				foreach (string s in tblWOLcolumnsArray)
				{
					// Convert.ToChar needs the Delimiter setting to be exactly one character and
					// throws otherwise.
					string[] sArray = s.Split(Convert.ToChar(MainSettings.Delimiter));

					tblWOLcolumnsNameArray[i] = sArray[0].Trim();
					tblWOLcolumnsTypeArray[i] = sArray[1].Trim();

					i += 1;
				}

				tblWOLcolumns = "";

				foreach (string s in tblWOLcolumnsNameArray)
				{
					// Each name is followed by TableSeparator, so the joined list ends with one
					// extra separator.
					tblWOLcolumns = tblWOLcolumns + s + MainSettings.TableSeparator;
				}

				// Drops the last two characters, which removes exactly the trailing separator only
				// when TableSeparator is two characters long; with ", " the text "id, patient, "
				// becomes "id, patient".
				tblWOLcolumns = tblWOLcolumns.Substring(0, tblWOLcolumns.Length - 2);

				// Skips the first four characters, which are "id" plus a two-character separator
				// when id is the first column; "id, attendance_id, patient" becomes
				// "attendance_id, patient". btnSave2Db binds ten values in a fixed order, so what
				// remains must name those ten columns in that order.
				tblWOLcolumnsNoID = tblWOLcolumns.Substring(4, tblWOLcolumns.Length - 4);

				#region clean attendance details
				lblEndOfAttendance.Text = "";
				denidID = "";
				#endregion
			}
			else
			{
				// The application cannot work without the database, so it shows the path it
				// expected and ends the process with exit code 1.
				SetMessageBox("The " + MainSettings.SQLitePath + " file has not been found!", MessageBoxIcon.Error);
				Environment.Exit(1);
			}

		}
		#endregion

		#region MainForm_KeyPress
		/// <summary>
		/// KeyPreview is set in InitializeComponent, so this handler sees keys before the focused
		/// control does. Enter moves the focus from the type box to the step box, then to the
		/// calendar, and then to Calculate, but only when Calculate is enabled.
		/// </summary>
		private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
		{
			//Esc is pushed
			if (e.KeyChar == (char)Keys.Escape)
			{
				SQLClose();

				Close();
			}

			//Enter is pushed
			if (cbAttendance.Focused)
			{
				if (e.KeyChar == (char)Keys.Enter)
				{
					cbAttendanceLastEvent.Focus();
					// Mono raises a combo box's key twice (its text box and itself); handling the
					// first keeps one Enter from moving the focus two steps.
					e.Handled = true;
				}
			} 
			else if (cbAttendanceLastEvent.Focused)
			{
				if (e.KeyChar == (char)Keys.Enter)
				{
					calRock.Focus();
					e.Handled = true;
				}
			} 
			else if (calRock.Focused)
			{
				if (e.KeyChar == (char)Keys.Enter && btnCalculate.Enabled)
				{
					btnCalculate.Focus();
				}
			}
		}
		#endregion

		#region MainForm_FormClosing
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			SQLClose();
		}

		#endregion

		#region StandardActions

		//Patient ID change
		#region rtbPatient_TextChanged
		private void rtbPatient_TextChanged(object sender, EventArgs e)
		{
			// Keeps denidID equal to the visible text, including when the calculate or reset
			// handlers write to the box.
			denidID = rtbPatient.Text;
		}
		#endregion

		//Attendance dropbox selection has been changed
		#region cbAttendance_SelectedIndexChanged
		private void cbAttendance_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Any change of type starts over: the step boxes, the result window, the end label and
			// the calendar selection are all cleared.
			txtFirstDate.Text = "";
			txtLastDate.Text = "";
			txtAIT.Text = "";
			txtBEVaUPT11.Text = "";
			txtUPT12.Text = "";
			txtUPT13.Text = "";
			txtUPT21.Text = "";
			txtUPT22.Text = "";
			txtUPT23.Text = "";

			lblEndOfAttendance.Text = "";

			calRock.SelectedDate = DateTime.Now;
			// Resetting to MinValue keeps the calculate handler from showing a stale window when
			// its next run takes none of the branches.
			dtFirst = DateTime.MinValue;
			dtLast = DateTime.MinValue;

			//dropbox selection is not empty
			if (cbAttendance.SelectedIndex != -1)
			{
				// The step list grows with the type: the first two template steps for type 0,
				// three for type 1 and six for type 2.
				cbAttendanceLastEvent.Text = "";

				switch (cbAttendance.SelectedIndex)
				{
					//Vereinbarung / Agreement
					case 0:
						cbAttendanceLastEvent.Items.Clear();
						
						cbAttendanceLastEvent.Items.Add(attendanceDateArray[0]);
						cbAttendanceLastEvent.Items.Add(attendanceDateArray[1]);

						cbAttendanceLastEvent.SelectedIndex = -1;
						break;

					//Heilplanerstellung / Treatment plan creation
					case 1:
						cbAttendanceLastEvent.Items.Clear();
						
						cbAttendanceLastEvent.Items.Add(attendanceDateArray[0]);
						cbAttendanceLastEvent.Items.Add(attendanceDateArray[1]);
						cbAttendanceLastEvent.Items.Add(attendanceDateArray[2]);

						cbAttendanceLastEvent.SelectedIndex = -1;
						break;

					//regelmäßige Kontrolluntersuchung (RKU) / routine checkup (RKU)
					case 2:
						cbAttendanceLastEvent.Items.Clear();
						
						cbAttendanceLastEvent.Items.Add(attendanceDateArray[0]);
						cbAttendanceLastEvent.Items.Add(attendanceDateArray[1]);
						cbAttendanceLastEvent.Items.Add(attendanceDateArray[2]);
						cbAttendanceLastEvent.Items.Add(attendanceDateArray[3]);
						cbAttendanceLastEvent.Items.Add(attendanceDateArray[4]);
						cbAttendanceLastEvent.Items.Add(attendanceDateArray[5]);

						cbAttendanceLastEvent.SelectedIndex = -1;
						break;
				}
			}
		}
		#endregion

		//Attendance Event dropbox selection has been changed
		#region cbAttendanceLastEvent_SelectedIndexChanged
		private void cbAttendanceLastEvent_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Picking a step is what enables Calculate and Reset, since both start disabled in the
			// designer.
			btnReset.Enabled = true;
			btnCalculate.Enabled = true;
		}
		#endregion

		//Reset everything
		#region btnReset_Click
		private void btnReset_Click(object sender, EventArgs e)
		{
			// Returns the form to its state after load; clearing denidID makes the next
			// calculation generate a new id.
			btnReset.Enabled = false;
			btnCalculate.Enabled = false;

			cbAttendance.SelectedIndex = -1;
			cbAttendanceLastEvent.Items.Clear();
			cbAttendanceLastEvent.Text = "";
			txtFirstDate.Text = "";
			txtLastDate.Text = "";
			txtAIT.Text = "";
			txtBEVaUPT11.Text = "";
			txtUPT12.Text = "";
			txtUPT13.Text = "";
			txtUPT21.Text = "";
			txtUPT22.Text = "";
			txtUPT23.Text = "";

			lblEndOfAttendance.Text = "";

			calRock.SelectedDate = DateTime.Now;

			denidID = "";
			rtbPatient.Text = "";
		}
		#endregion

		#region btnCalculate_Click
		/// <summary>
		/// Records the calendar date as the step picked in the second combo box and computes the
		/// window for the next step. Every step except the first needs the box of the step before
		/// it to be filled. If that box is empty it turns red, and the window and the boxes keep
		/// their previous values. Each window starts some months plus one day after the date and
		/// ends at a later month offset, both computed with DateTime.AddMonths.
		/// </summary>
		private void btnCalculate_Click(object sender, EventArgs e)
		{
			dt = calRock.SelectedDate;

			if (denidID == "")
			{
				// A new id is generated only when the patient box is empty, so repeated
				// calculations for one patient keep the same id.
				denidID = DenilIDGenerator.GenerateId();
			}

			try
			{
				int numberIndex;

				numberIndex = cbAttendance.SelectedIndex;

				switch (numberIndex)
				{
					//Vereinbarung / Agreement
					case 0:
						switch (cbAttendanceLastEvent.SelectedIndex)
						{
							//Konsultation (KON) / Consultation
							case 0:
								// The window runs from three months and one day to six months
								// after the date, so a date on the 10th gives the 11th three
								// months later up to the 10th six months later. AddMonths clamps
								// to the last day of a shorter month, so the 31st plus three
								// months can land on the 30th.
								dtMin = dt.AddMonths(3).AddDays(1);
								dtMax = dt.AddMonths(6);

								dtFirst = dtMin;
								dtLast = dtMax;

								txtAIT.Text = calRock.SelectedDate.ToShortDateString();

								// Names the step expected next; it is shown in the group title
								// after the switch.
								sNextAttendance = attendanceDateArray[1];
								txtAIT.BackColor = Control.DefaultBackColor;
								break;

							//Heilplanerstellung (HPL) / Treatment plan creation
							case 1:
								if (txtAIT.Text != "")
								{
									// For an agreement the plan step closes the sequence: the
									// window runs from ten months and one day to two years, and
									// its end is shown as the end of attendance.
									dtMin = dt.AddMonths(10).AddDays(1);
									dtMax = dt.AddYears(2);

									dtFirst = dtMin;
									dtLast = dtMax;

									txtBEVaUPT11.Text = calRock.SelectedDate.ToShortDateString();

									sNextAttendance = attendanceDateArray[4];

									lblEndOfAttendance.Text = resman.GetString("EndOfAttendance", cinfo) + Environment.NewLine + dtLast.ToShortDateString();
								}
								else
								{
									// A missing consultation date is flagged in red and nothing is
									// recorded.
									txtAIT.BackColor = Color.Red;
								}
								break;
						}
						break;

					//Heilplanerstellung / Treatment plan creation
					case 1:
						switch (cbAttendanceLastEvent.SelectedIndex)
						{
							//Konsultation (KON) / Consultation
							case 0:
								dtMin = dt.AddMonths(3).AddDays(1);
								dtMax = dt.AddMonths(6);

								dtFirst = dtMin;
								dtLast = dtMax;

								txtAIT.Text = calRock.SelectedDate.ToShortDateString();

								sNextAttendance = attendanceDateArray[1];
								txtAIT.BackColor = Control.DefaultBackColor;
								break;

							//Heilplanerstellung (HPL) / Treatment plan creation
							case 1:
								if (txtAIT.Text != "")
								{
									// For a treatment plan the next visit falls between five
									// months and one day and six months after the plan date, while
									// the whole attendance ends two years after it.
									dtMin = dt.AddMonths(5).AddDays(1);
									dtMax = dt.AddMonths(6);

									dtEndOfAttendance = dt.AddYears(2);

									dtFirst = dtMin;
									dtLast = dtMax;

									txtBEVaUPT11.Text = calRock.SelectedDate.ToShortDateString();

									sNextAttendance = attendanceDateArray[2];

									lblEndOfAttendance.Text = resman.GetString("EndOfAttendance", cinfo) + Environment.NewLine + dtEndOfAttendance.ToShortDateString();
									txtBEVaUPT11.BackColor = Control.DefaultBackColor;
								}
								else
								{
									txtAIT.BackColor = Color.Red;
								}
								break;

							//Beginn der Behandlung / Final planning (HF)
							case 2:
								// Both earlier step dates are required before the third step is
								// recorded, and each missing one is flagged separately.
								if (txtAIT.Text != "" && txtBEVaUPT11.Text != "")
								{
									dtMin = dt.AddMonths(5).AddDays(1);
									dtMax = dt.AddMonths(6);

									dtFirst = dtMin;
									dtLast = dtMax;

									txtUPT12.Text = calRock.SelectedDate.ToShortDateString();

									sNextAttendance = attendanceDateArray[4];
								}
								else
								{
									if (txtAIT.Text == "")
									{
										txtAIT.BackColor = Color.Red;
									}

									if (txtBEVaUPT11.Text == "")
									{
										txtBEVaUPT11.BackColor = Color.Red;
									}
								}
								break;
						}
						break;

					//regelmäßige Kontrolluntersuchung (RKU) / routine checkup (RKU)
					case 2:
						switch (cbAttendanceLastEvent.SelectedIndex)
						{
							//Konsultation (KON) / Consultation
							case 0:
								dtMin = dt.AddMonths(3).AddDays(1);
								dtMax = dt.AddMonths(6);

								dtFirst = dtMin;
								dtLast = dtMax;

								txtAIT.Text = calRock.SelectedDate.ToShortDateString();

								sNextAttendance = attendanceDateArray[1];
								txtAIT.BackColor = Control.DefaultBackColor;
								break;

							//Heilplanerstellung (HPL) / Treatment plan creation
							case 1:
								if (txtAIT.Text != "")
								{
									// Checkups use a narrower window, from three months and one
									// day to four months, for every step after the consultation.
									dtMin = dt.AddMonths(3).AddDays(1);
									dtMax = dt.AddMonths(4);

									dtEndOfAttendance = dt.AddYears(2);

									dtFirst = dtMin;
									dtLast = dtMax;

									txtBEVaUPT11.Text = calRock.SelectedDate.ToShortDateString();

									sNextAttendance = attendanceDateArray[2];

									lblEndOfAttendance.Text = resman.GetString("EndOfAttendance", cinfo) + Environment.NewLine + dtEndOfAttendance.ToShortDateString();
									txtBEVaUPT11.BackColor = Control.DefaultBackColor;
								}
								else
								{
									txtAIT.BackColor = Color.Red;
								}
								break;

							//Beginn der Behandlung / Final planning (HF)
							case 2:
								// From here on each checkup step checks only the box directly
								// before it and writes its own date into the next box in line.
								if (txtBEVaUPT11.Text != "")
								{
									dtMin = dt.AddMonths(3).AddDays(1);
									dtMax = dt.AddMonths(4);

									dtFirst = dtMin;
									dtLast = dtMax;

									txtUPT12.Text = calRock.SelectedDate.ToShortDateString();
									sNextAttendance = attendanceDateArray[3];
									txtUPT12.BackColor = Control.DefaultBackColor;
								}
								else
								{
									txtBEVaUPT11.BackColor = Color.Red;
								}
								break;

							//1. Folgebehandlung (FBE1) / Continuing treatment
							case 3:
								if (txtUPT12.Text != "")
								{
									dtMin = dt.AddMonths(3).AddDays(1);
									dtMax = dt.AddMonths(4);

									dtFirst = dtMin;
									dtLast = dtMax;

									txtUPT13.Text = calRock.SelectedDate.ToShortDateString();
									sNextAttendance = attendanceDateArray[4];
									txtUPT13.BackColor = Control.DefaultBackColor;
								}
								else
								{
									txtUPT12.BackColor = Color.Red;
								}
								break;

							//Zwischenuntersuchung (KBU) / Intermediate examination
							case 4:
								if (txtUPT13.Text != "")
								{
									dtMin = dt.AddMonths(3).AddDays(1);
									dtMax = dt.AddMonths(4);

									dtFirst = dtMin;
									dtLast = dtMax;

									txtUPT21.Text = calRock.SelectedDate.ToShortDateString();
									sNextAttendance = attendanceDateArray[5];
									txtUPT21.BackColor = Control.DefaultBackColor;
								}
								else
								{
									txtUPT13.BackColor = Color.Red;
								}
								break;

							//2. Folgebehandlung (FBE2) / Continuing treatment
							case 5:
								if (txtUPT21.Text != "")
								{
									dtMin = dt.AddMonths(3).AddDays(1);
									dtMax = dt.AddMonths(4);

									dtFirst = dtMin;
									dtLast = dtMax;

									txtUPT22.Text = calRock.SelectedDate.ToShortDateString();
									// attendanceDateArray[6] names the last step; no branch writes
									// txtUPT23 directly, because IsSaveButtonEnabled fills it with
									// the summary.
									sNextAttendance = attendanceDateArray[6];
									txtUPT22.BackColor = Control.DefaultBackColor;
								}
								else
								{
									txtUPT21.BackColor = Color.Red;
								}
								break;
						}
						break;
				}

				// sNextAttendance is still null if no branch has set it yet, and concatenating
				// null leaves the brackets empty.
				gbDENIPresult.Text = resman.GetString("GroupBoxResult", cinfo) + " (" + sNextAttendance + ")";

				// Writing the id into the box also updates denidID through rtbPatient_TextChanged.
				rtbPatient.Text = denidID;

				// MinValue means no window has been computed, so the result boxes are left as they
				// are.
				if (dtFirst != DateTime.MinValue)
				{
					ChangeFont(txtFirstDate, 10, true, Color.DarkGreen);

					txtFirstDate.Text = dtFirst.ToShortDateString();
				}

				if (dtLast != DateTime.MinValue)
				{
					ChangeFont(txtLastDate, 10, true, Color.DarkGreen);

					txtLastDate.Text = dtLast.ToShortDateString();
				}

				// IsSaveButtonEnabled reads txtFirstDate and txtLastDate to build its summary
				// line, so it must run after those boxes hold the new dates.
				if (IsSaveButtonEnabled())
				{
					btnSave2Db.Visible = true;
				}
				else
				{
					btnSave2Db.Visible = false;
				}
			}
			catch (Exception)
			{

			}
		}
		#endregion

		//Save to database
		#region btnSave2Db_Click
		private void btnSave2Db_Click(object sender, EventArgs e)
		{
			string sql = "";

			try
			{
				// Rebuilds the SQL text so it uses the current table names.
				SQLQueries();

				// The attendance id is looked up by the visible combo text, so the attendance
				// table must hold that exact text. If no row matches, the conversion throws,
				// nothing is inserted and the error is shown.
				int attendance_id = Convert.ToInt32(SQLRead(sQueries[2], false, new SQLiteParameter("@name", cbAttendance.Text)).Trim());

				//timestamp
				var unixTimestamp = new DateTimeOffset(DateTime.UtcNow).ToUnixTimeSeconds();

				sql = "";
				// The column list comes from the schema read at load and must name the ten values
				// below in the same order.
				sql = sql + "INSERT INTO " + tblWalkOfLife + "(" + tblWOLcolumnsNoID + ") ";
				sql = sql + "VALUES(@attendance_id, @patient, @ait, @beva_upt11, @upt12, @upt13, @upt21, @upt22, @upt23, @timestamp)";

				// Every value except the attendance id passes through DenilENCGenerator.Encrypt
				// before it is stored, the timestamp included.
				SQLInsert(sql,
					new SQLiteParameter("@attendance_id", attendance_id),
					new SQLiteParameter("@patient", DenilENCGenerator.Encrypt(rtbPatient.Text)),
					new SQLiteParameter("@ait", DenilENCGenerator.Encrypt(txtAIT.Text)),
					new SQLiteParameter("@beva_upt11", DenilENCGenerator.Encrypt(txtBEVaUPT11.Text)),
					new SQLiteParameter("@upt12", DenilENCGenerator.Encrypt(txtUPT12.Text)),
					new SQLiteParameter("@upt13", DenilENCGenerator.Encrypt(txtUPT13.Text)),
					new SQLiteParameter("@upt21", DenilENCGenerator.Encrypt(txtUPT21.Text)),
					new SQLiteParameter("@upt22", DenilENCGenerator.Encrypt(txtUPT22.Text)),
					new SQLiteParameter("@upt23", DenilENCGenerator.Encrypt(txtUPT23.Text)),
					new SQLiteParameter("@timestamp", DenilENCGenerator.Encrypt(unixTimestamp.ToString())));

				btnSave2Db.Visible = false;

				// Clears the form for the next patient.
				btnReset_Click(sender, e);

				// The read button stays hidden while the table is empty at load; after the first
				// save the rows are counted again and the button is shown.
				if (Convert.ToInt32(sRecordCount) == 0)
				{
					sRecordCount = SQLRead(sQueries[0]).Trim();

					btnReadDb.Visible = true;
				}
			}
			catch (Exception ex)
			{
				SetMessageBox(ex.Message, MessageBoxIcon.Error);
			}
		}
		#endregion

		//Read data from database
		#region btnReadDb_Click
		private void btnReadDb_Click(object sender, EventArgs e)
		{
			// Refreshes the queries so the reader gets slots 3 and 4 built from the current table
			// and column names.
			SQLQueries();

			// The reader receives this form's open connection, its schema data and its language
			// through public fields.
			mainDBreader = new MainDBReader();

			mainDBreader.appVersion = appVersion;
			mainDBreader.sqlite = sqlite;
			mainDBreader.tblWOLcolumnsArray = tblWOLcolumnsArray;
			mainDBreader.tblWalkOfLife = tblWalkOfLife;
			mainDBreader.tblWOLcolumnsNameArray = tblWOLcolumnsNameArray;
			mainDBreader.tblWOLcolumnsTypeArray = tblWOLcolumnsTypeArray;
			mainDBreader.tblWOLcolumns = tblWOLcolumns;
			mainDBreader.cinfo = cinfo;
			mainDBreader.resman = resman;
			mainDBreader.denil = denil;
			mainDBreader.sql = sQueries[3];
			mainDBreader.sqlC = sQueries[4];

			// This form is hidden while the reader runs as a modal dialog and is shown again when
			// ShowDialog returns.
			Hide();

			mainDBreader.ShowDialog();

			Show();

			// Under Mono, a modal reader that ends by hiding (its Close button) leaves this form
			// disabled.
			Enabled = true;

			// The reader is disposed after each use, and the next click creates a new one.
			mainDBreader.Dispose();
			mainDBreader = null;
		}
		#endregion

		//Run DeniP
		#region btnDENIP_Click
		private void btnDENIP_Click(object sender, EventArgs e)
		{
			// Builds the path with a backslash, just as IsFileExists does; the process is started
			// only if the file is still there.
			string sDENIP = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + sPlanPath;

			if (File.Exists(sDENIP))
			{
				Process.Start(sDENIP);
			}
		}
		#endregion

		//Set English in GUI
		#region pictureBoxEng_Click
		private void pictureBoxEng_Click(object sender, EventArgs e)
		{
			// The culture drives date formatting and the calendar, and the resource manager picks
			// the English string table; SwitchLanguage then reapplies all texts.
			cinfo = CultureInfo.CreateSpecificCulture("en-US");

			resman = new ResourceManager("DentalNationalInsuranceDate.Resource.ResourceEng", typeof(MainForm).Assembly);

			SwitchLanguage();
		}
		#endregion

		//Set German in GUI
		#region pictureBoxGer_Click
		private void pictureBoxGer_Click(object sender, EventArgs e)
		{
			// German is also the language selected during load.
			cinfo = CultureInfo.CreateSpecificCulture("de-DE");

			resman = new ResourceManager("DentalNationalInsuranceDate.Resource.ResourceDeu", typeof(MainForm).Assembly);

			SwitchLanguage();
		}
		#endregion

		#endregion

		//is file exists?
		#region IsFileExists
		private bool IsFileExists(string file)
		{
			// Looks only in the executable's directory, joining it and the name with a backslash.
			bool retVal = false;

			if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\" + file))
			{
				retVal = true;
			}

			return retVal;
		}
		#endregion

		//Error Message Box
		#region SetMessageBox
		private void SetMessageBox(string message, MessageBoxIcon messageBoxIcon = MessageBoxIcon.Information)
		{
			// Only the Information, Warning and Error icons show a box, and any other icon value
			// shows nothing. The title is the localized application name followed by the major and
			// minor version.
			if (messageBoxIcon == MessageBoxIcon.Information)
			{

				System.Windows.Forms.MessageBox.Show(message,
						resman.GetString("AppName", cinfo) + " v" + appVersion.Major.ToString() + "." + appVersion.Minor.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
			} 
			else if (messageBoxIcon == MessageBoxIcon.Warning)
			{
				System.Windows.Forms.MessageBox.Show(message,
						resman.GetString("AppName", cinfo) + " v" + appVersion.Major.ToString() + "." + appVersion.Minor.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else if (messageBoxIcon == MessageBoxIcon.Error)
			{
				System.Windows.Forms.MessageBox.Show(message,
						resman.GetString("AppName", cinfo) + " v" + appVersion.Major.ToString() + "." + appVersion.Minor.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		//get settings from ini file
		#region GetSettings
		private void GetSettings()
		{
			if (IsFileExists(sIniPath))
			{
				// SETTINGS has to point at the ini file before Init loads the values from it.
				MainSettings.SETTINGS = sIniPath;
				MainSettings.Init();

				// Quotation marks around the ini values are removed.
				MainSettings.SQLitePath = MainSettings.SQLitePath.Replace("\"", "");

				MainSettings.Delimiter = MainSettings.Delimiter.Replace("\"", "");

				MainSettings.TableSeparator = MainSettings.TableSeparator.Replace("\"", "");

				// Turns the literal sequences backslash-r and backslash-n into real carriage
				// return and line feed characters, so the separator can match the line breaks
				// SQLRead writes.
				MainSettings.StringSeparators = MainSettings.StringSeparators.Replace(@"\r", "\r").Replace(@"\n", "\n").Replace("\"", "");
			} 
			else
			{
				SetMessageBox("The \"" + Path.GetDirectoryName(Application.ExecutablePath) + "\\" + sIniPath + "\" file cannot be found, the application will be exited now.", MessageBoxIcon.Error);

				Environment.Exit(1);
			}
				
		}
		#endregion

		//switch language application
		#region SwitchLanguage
		private void SwitchLanguage()
		{
			// Reapplies every localized text from resman and cinfo. The step labels come from the
			// template read once at load, so they do not change with the language.
			Text = resman.GetString("AppName", cinfo) + " v" + appVersion.Major.ToString() + "." + appVersion.Minor.ToString();

			// The calendar gets the culture looked up by name, so its month and day names follow
			// the chosen language.
			calRock.Culture = CultureInfo.GetCultureInfo(cinfo.Name);

			//Group Boxes
			gbDENIPparam.Text = resman.GetString("GroupBoxAttendanceInput", cinfo);
			lblAttendance.Text = resman.GetString("AttendanceType", cinfo);
			lblAttendanceLastEvent.Text = resman.GetString("CurrentAttendanceVer", cinfo);
			lblRock.Text = resman.GetString("CurrentAttendanceVerDate", cinfo);
			btnCalculate.Text = resman.GetString("ButtonCalculate", cinfo);
			btnReset.Text = resman.GetString("ButtonReset", cinfo);
			gbDENIPresult.Text = resman.GetString("GroupBoxResult", cinfo);
			lblFirstDate.Text = resman.GetString("PlanFirstDate", cinfo);
			lblLastDate.Text = resman.GetString("PlanLastDate", cinfo);
			gbDetails.Text = resman.GetString("GroupBoxDateDetails", cinfo);
			lblPatient.Text = resman.GetString("Patient", cinfo);

			lblAIT.Text = attendanceDateArray[0];
			lblBEVaUPT11.Text = attendanceDateArray[1];
			lblUPT12.Text = attendanceDateArray[2];
			lblUPT13.Text = attendanceDateArray[3];
			lblUPT21.Text = attendanceDateArray[4];
			lblUPT22.Text = attendanceDateArray[5];
			lblUPT23.Text = attendanceDateArray[6];

			btnSave2Db.Text = resman.GetString("ButtonSave", cinfo);
			btnReadDb.Text = resman.GetString("ButtonReader", cinfo);
			gbLang.Text = resman.GetString("GroupBoxLang", cinfo);
			btnDENIP.Text = resman.GetString("StartDENIP", cinfo);
		}
		#endregion

		//is Save button enabled?
		#region IsSaveButtonEnabled
		private bool IsSaveButtonEnabled()
		{
			// Save is offered only when every step box required for the type is filled: two for
			// type 0, three for type 1 and six for type 2. As a side effect it writes the window
			// as "first - last" into txtUPT21 for types 0 and 1, or into txtUPT23 for type 2. For
			// types 1 and 2 it also adds the end of attendance.
			bool retVal = false;

			switch (cbAttendance.SelectedIndex)
			{
				//Vereinbarung / Agreement
				case 0:
					if (txtAIT.Text != "" && txtBEVaUPT11.Text != "")
					{
						ChangeFont(txtUPT21, 8);
						txtUPT21.Text = txtFirstDate.Text + " - " + txtLastDate.Text;
						retVal = true;
					}
					break;

				//Heilplanerstellung / Treatment plan creation
				case 1:
					if (txtAIT.Text != "" && txtBEVaUPT11.Text != "" && txtUPT12.Text != "")
					{
						ChangeFont(txtUPT21, 8);
						txtUPT21.Text = txtFirstDate.Text + " - " + txtLastDate.Text + " / " + dtEndOfAttendance.ToShortDateString();
						retVal = true;
					}
					break;

				//regelmäßige Kontrolluntersuchung (RKU) / routine checkup (RKU)
				case 2:
					if (txtAIT.Text != "" && txtBEVaUPT11.Text != "" && txtUPT12.Text != "" && txtUPT13.Text != "" && txtUPT21.Text != "" && txtUPT22.Text != "")
					{
						ChangeFont(txtUPT23, 8);
						txtUPT23.Text = txtFirstDate.Text + " - " + txtLastDate.Text + " / " + dtEndOfAttendance.ToShortDateString();
						retVal = true;
					}
					break;
			}

			return retVal;
		}
		#endregion

		//Change font attribs
		#region ChangeFont
		private void ChangeFont(Control c, int size, bool isColor = false, Color color = new Color())
		{
			// Both branches set the same bold font, and the colour is applied only when isColor is
			// true, so the default Color argument is never used.
			if (isColor)
			{
				c.Font = new Font("Microsoft Sans Serif", size, FontStyle.Bold);
				c.ForeColor = color;
			}
			else
			{
				c.Font = new Font("Microsoft Sans Serif", size, FontStyle.Bold);
			}

		}
		#endregion

		//sql queries
		#region SQLQueries
		private void SQLQueries()
		{
			// Rebuilds all the query text from the current table and column names, so it must run
			// after load has set tblAttendance, tblWalkOfLife and tblWOLcolumns. Only slots 0 to 4
			// are filled, and the rest stay empty strings.
			iQueries = 100;

			sQueries = new string[iQueries];

			for (int i=0;i<iQueries;i++)
			{
				sQueries[i] = "";
			}

			//walk of life
			sQueries[0] = "SELECT COUNT(*) FROM " + tblWalkOfLife;

			//table columns
			sQueries[1] = "SELECT name,type FROM PRAGMA_TABLE_INFO('" + tblWalkOfLife + "')";

			//attendance id
			sQueries[2] = "SELECT id FROM " + tblAttendance + " WHERE attendance.name = @name";

			//database reader
			sQueries[3] = "SELECT walk_of_life.id, attendance.name AS attendance_id, walk_of_life.patient, walk_of_life.ait, walk_of_life.beva_upt11, walk_of_life.upt12,walk_of_life.upt13, walk_of_life.upt21, walk_of_life.upt22, walk_of_life.upt23, walk_of_life.timestamp FROM " + tblWalkOfLife + " INNER JOIN attendance WHERE attendance.id = walk_of_life.attendance_id";

			//database reader
			sQueries[4] = "SELECT " + tblWOLcolumns + " FROM " + tblWalkOfLife;
		}
		#endregion

		//connect to database
		#region SQLConnect
		private void SQLConnect(string db)
		{
			// A failed open is reported with the full exception text and is not rethrown.
			sqlite = new SQLiteConnection("Data Source=" + db + ";Version = 3;New = True;Compress = True;");

			try
			{
				sqlite.Open();
			} 
			catch (Exception ex)
			{
				SetMessageBox("SQLite error message: " + ex, MessageBoxIcon.Error);
			}
			
		}
		#endregion

		//close database
		#region SQLClose
		private void SQLClose()
		{
			sqlite.Close();
		}
		#endregion

		//insert
		#region SQLInsert
		private void SQLInsert(string sql, params SQLiteParameter[] parameters)
		{
			// Values travel as bound parameters, and only the table and column names are
			// concatenated into the text.
			DbCommand sqlc = sqlite.CreateCommand();
			sqlc.CommandText = sql;
			sqlc.Parameters.AddRange(parameters);
			sqlc.ExecuteNonQuery();
			sqlc.Dispose();
		}
		#endregion

		//read
		#region SQLRead
		private string SQLRead(string sql, bool isEnc = false, params SQLiteParameter[] parameters)
		{
			// Returns all rows as one string: fields joined by delimiter, each row followed by
			// Environment.NewLine, and an empty string when there are no rows. With isEnc each
			// field is decrypted first. For two rows (1, a) and (2, b) with delimiter ";" the
			// result is "1;a", a line break, "2;b" and a line break.
			string sResult = "";

			SQLiteCommand sc = sqlite.CreateCommand();
			sc.CommandText = sql;
			sc.Parameters.AddRange(parameters);

			SQLiteDataReader sqlr = sc.ExecuteReader();

			while (sqlr.Read())
			{
				for (int i=0;i<sqlr.FieldCount;i++)
				{
					string sVal;

					if (isEnc)
					{
						sVal = DenilENCGenerator.Decrypt(sqlr[i].ToString());
					} 
					else
					{
						sVal = sqlr[i].ToString();
					}

					sResult = sResult + sVal + delimiter;
				}

				// Removes the last character, which is the trailing delimiter only when delimiter
				// is one character long, as load already requires.
				sResult = sResult.Remove(sResult.Length - 1);
				sResult += Environment.NewLine;
			}

			sqlr.Close();
			sc.Dispose();

			return sResult;
		}
		#endregion

		//update
		#region SQLUpdate
		private void SQLUpdate()
		{

		}
		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer components; the database connection is closed in FormClosing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the controls. Calculate and Reset start disabled, and the Save, Read and plan
		/// buttons start hidden until the handlers above show them; KeyPreview lets
		/// MainForm_KeyPress see keys first.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.gbDENIPparam = new System.Windows.Forms.GroupBox();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnCalculate = new System.Windows.Forms.Button();
			this.lblRock = new System.Windows.Forms.Label();
			this.calRock = new CalendaRock.Calendar();
			this.cbAttendanceLastEvent = new System.Windows.Forms.ComboBox();
			this.lblAttendanceLastEvent = new System.Windows.Forms.Label();
			this.cbAttendance = new System.Windows.Forms.ComboBox();
			this.lblAttendance = new System.Windows.Forms.Label();
			this.gbDENIPresult = new System.Windows.Forms.GroupBox();
			this.txtLastDate = new System.Windows.Forms.TextBox();
			this.lblLastDate = new System.Windows.Forms.Label();
			this.txtFirstDate = new System.Windows.Forms.TextBox();
			this.lblFirstDate = new System.Windows.Forms.Label();
			this.gbDetails = new System.Windows.Forms.GroupBox();
			this.btnReadDb = new System.Windows.Forms.Button();
			this.rtbPatient = new System.Windows.Forms.RichTextBox();
			this.lblPatient = new System.Windows.Forms.Label();
			this.lblEndOfAttendance = new System.Windows.Forms.Label();
			this.pnlSumma2 = new System.Windows.Forms.Panel();
			this.pnlSumma1 = new System.Windows.Forms.Panel();
			this.btnSave2Db = new System.Windows.Forms.Button();
			this.txtUPT23 = new System.Windows.Forms.TextBox();
			this.lblUPT23 = new System.Windows.Forms.Label();
			this.txtUPT22 = new System.Windows.Forms.TextBox();
			this.lblUPT22 = new System.Windows.Forms.Label();
			this.txtUPT21 = new System.Windows.Forms.TextBox();
			this.lblUPT21 = new System.Windows.Forms.Label();
			this.txtUPT13 = new System.Windows.Forms.TextBox();
			this.lblUPT13 = new System.Windows.Forms.Label();
			this.txtUPT12 = new System.Windows.Forms.TextBox();
			this.lblUPT12 = new System.Windows.Forms.Label();
			this.txtBEVaUPT11 = new System.Windows.Forms.TextBox();
			this.lblBEVaUPT11 = new System.Windows.Forms.Label();
			this.txtAIT = new System.Windows.Forms.TextBox();
			this.lblAIT = new System.Windows.Forms.Label();
			this.gbLang = new System.Windows.Forms.GroupBox();
			this.pictureBoxGer = new System.Windows.Forms.PictureBox();
			this.pictureBoxEng = new System.Windows.Forms.PictureBox();
			this.btnDENIP = new System.Windows.Forms.Button();
			this.gbDENIPparam.SuspendLayout();
			this.gbDENIPresult.SuspendLayout();
			this.gbDetails.SuspendLayout();
			this.gbLang.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxEng)).BeginInit();
			this.SuspendLayout();
			// 
			// gbDENIPparam
			// 
			this.gbDENIPparam.BackColor = System.Drawing.Color.Transparent;
			this.gbDENIPparam.Controls.Add(this.btnReset);
			this.gbDENIPparam.Controls.Add(this.btnCalculate);
			this.gbDENIPparam.Controls.Add(this.lblRock);
			this.gbDENIPparam.Controls.Add(this.calRock);
			this.gbDENIPparam.Controls.Add(this.cbAttendanceLastEvent);
			this.gbDENIPparam.Controls.Add(this.lblAttendanceLastEvent);
			this.gbDENIPparam.Controls.Add(this.cbAttendance);
			this.gbDENIPparam.Controls.Add(this.lblAttendance);
			this.gbDENIPparam.Location = new System.Drawing.Point(12, 12);
			this.gbDENIPparam.Name = "gbDENIPparam";
			this.gbDENIPparam.Size = new System.Drawing.Size(330, 420);
			this.gbDENIPparam.TabIndex = 0;
			this.gbDENIPparam.TabStop = false;
			this.gbDENIPparam.Text = "groupBox1";
			// 
			// btnReset
			// 
			this.btnReset.Enabled = false;
			this.btnReset.Location = new System.Drawing.Point(20, 382);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(135, 30);
			this.btnReset.TabIndex = 6;
			this.btnReset.Text = "button1";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// btnCalculate
			// 
			this.btnCalculate.Enabled = false;
			this.btnCalculate.Location = new System.Drawing.Point(184, 382);
			this.btnCalculate.Name = "btnCalculate";
			this.btnCalculate.Size = new System.Drawing.Size(135, 30);
			this.btnCalculate.TabIndex = 7;
			this.btnCalculate.Text = "button2";
			this.btnCalculate.UseVisualStyleBackColor = true;
			this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
			// 
			// lblRock
			// 
			this.lblRock.AutoSize = true;
			this.lblRock.Location = new System.Drawing.Point(17, 86);
			this.lblRock.Name = "lblRock";
			this.lblRock.Size = new System.Drawing.Size(35, 13);
			this.lblRock.TabIndex = 4;
			this.lblRock.Text = "label3";
			// 
			// calRock
			// 
			this.calRock.Border.BorderColor = System.Drawing.Color.Black;
			this.calRock.Border.Parent = this.calRock;
			this.calRock.Border.Transparency = 255;
			this.calRock.Border.Visible = false;
			this.calRock.CanSelectTrailingDates = true;
			this.calRock.Culture = new System.Globalization.CultureInfo("hu-HU");
			this.calRock.FirstDayOfWeek = System.Windows.Forms.Day.Default;
			this.calRock.Footer.Align = CalendaRock.HeaderAlign.Left;
			this.calRock.Footer.Background.EndColor = System.Drawing.Color.Black;
			this.calRock.Footer.Background.Gradient = CalendaRock.GradientStyle.None;
			this.calRock.Footer.Background.Parent = this.calRock.Footer;
			this.calRock.Footer.Background.StartColor = System.Drawing.Color.White;
			this.calRock.Footer.Background.Style = CalendaRock.EStyle.Transparent;
			this.calRock.Footer.Background.TransparencyEndColor = 255;
			this.calRock.Footer.Background.TransparencyStartColor = 255;
			this.calRock.Footer.Border.BorderColor = System.Drawing.Color.White;
			this.calRock.Footer.Border.Parent = this.calRock.Footer;
			this.calRock.Footer.Border.Transparency = 255;
			this.calRock.Footer.Border.Visible = false;
			this.calRock.Footer.DateFormat = CalendaRock.DateFormat.Long;
			this.calRock.Footer.Font = new System.Drawing.Font("Tahoma", 9F);
			this.calRock.Footer.ForeColor = System.Drawing.Color.Blue;
			this.calRock.Footer.Padding = new System.Windows.Forms.Padding(20, 5, 20, 5);
			this.calRock.Footer.Text = "";
			this.calRock.Footer.TextTransparency = 255;
			this.calRock.Footer.Visible = false;
			this.calRock.Header.Align = CalendaRock.HeaderAlign.Center;
			this.calRock.Header.Background.EndColor = System.Drawing.Color.Black;
			this.calRock.Header.Background.Gradient = CalendaRock.GradientStyle.None;
			this.calRock.Header.Background.Parent = this.calRock.Header;
			this.calRock.Header.Background.StartColor = System.Drawing.Color.White;
			this.calRock.Header.Background.Style = CalendaRock.EStyle.Transparent;
			this.calRock.Header.Background.TransparencyEndColor = 255;
			this.calRock.Header.Background.TransparencyStartColor = 255;
			this.calRock.Header.Border.BorderColor = System.Drawing.Color.Black;
			this.calRock.Header.Border.Parent = this.calRock.Header;
			this.calRock.Header.Border.Transparency = 255;
			this.calRock.Header.Border.Visible = false;
			this.calRock.Header.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.calRock.Header.ForeColor = System.Drawing.Color.FromArgb(155, 155, 155);
			this.calRock.Header.HoverColor = System.Drawing.Color.DarkGray;
			this.calRock.Header.Padding.Horizontal = 10;
			this.calRock.Header.Padding.Vertical = 6;
			this.calRock.Header.ShowNav = true;
			this.calRock.Header.TextTransparency = 255;
			this.calRock.Header.Visible = true;
			this.calRock.ImageList = null;
			this.calRock.Keyboard.AllowKeyboardSteering = true;
			this.calRock.Keyboard.Down = System.Windows.Forms.Keys.Down;
			this.calRock.Keyboard.GoToday = System.Windows.Forms.Keys.F12;
			this.calRock.Keyboard.Left = System.Windows.Forms.Keys.Left;
			this.calRock.Keyboard.MultipleSelection = CalendaRock.ExtendedSelection.Shift;
			this.calRock.Keyboard.NavNext = System.Windows.Forms.Keys.Insert;
			this.calRock.Keyboard.NavPrev = System.Windows.Forms.Keys.Delete;
			this.calRock.Keyboard.NextMonth = System.Windows.Forms.Keys.Home;
			this.calRock.Keyboard.NextYear = System.Windows.Forms.Keys.Prior;
			this.calRock.Keyboard.PrevMonth = System.Windows.Forms.Keys.End;
			this.calRock.Keyboard.PrevYear = System.Windows.Forms.Keys.Next;
			this.calRock.Keyboard.Right = System.Windows.Forms.Keys.Right;
			this.calRock.Keyboard.Select = System.Windows.Forms.Keys.Space;
			this.calRock.Keyboard.Up = System.Windows.Forms.Keys.Up;
			this.calRock.Keyboard.Zoomin = System.Windows.Forms.Keys.Subtract;
			this.calRock.Keyboard.ZoomOut = System.Windows.Forms.Keys.Add;
			this.calRock.Location = new System.Drawing.Point(20, 102);
			this.calRock.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.calRock.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.calRock.MonthDays.Align = System.Drawing.ContentAlignment.MiddleCenter;
			this.calRock.MonthDays.Background.EndColor = System.Drawing.Color.Black;
			this.calRock.MonthDays.Background.Gradient = CalendaRock.GradientStyle.None;
			this.calRock.MonthDays.Background.Parent = this.calRock.MonthDays;
			this.calRock.MonthDays.Background.StartColor = System.Drawing.Color.White;
			this.calRock.MonthDays.Background.Style = CalendaRock.EStyle.Transparent;
			this.calRock.MonthDays.Background.TransparencyEndColor = 255;
			this.calRock.MonthDays.Background.TransparencyStartColor = 255;
			this.calRock.MonthDays.Border.BorderColor = System.Drawing.Color.Black;
			this.calRock.MonthDays.Border.Parent = this.calRock.MonthDays;
			this.calRock.MonthDays.Border.Transparency = 255;
			this.calRock.MonthDays.Border.Visible = false;
			this.calRock.MonthDays.DaysPadding.Horizontal = 2;
			this.calRock.MonthDays.DaysPadding.Vertical = 2;
			this.calRock.MonthDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.calRock.MonthDays.ForeColor = System.Drawing.Color.Black;
			this.calRock.MonthDays.HoverStyle.Background.EndColor = System.Drawing.Color.Black;
			this.calRock.MonthDays.HoverStyle.Background.Gradient = CalendaRock.GradientStyle.None;
			this.calRock.MonthDays.HoverStyle.Background.Parent = this.calRock.MonthDays.HoverStyle;
			this.calRock.MonthDays.HoverStyle.Background.StartColor = System.Drawing.Color.Blue;
			this.calRock.MonthDays.HoverStyle.Background.Style = CalendaRock.EStyle.Solid;
			this.calRock.MonthDays.HoverStyle.Background.TransparencyEndColor = 255;
			this.calRock.MonthDays.HoverStyle.Background.TransparencyStartColor = 128;
			this.calRock.MonthDays.HoverStyle.Border.BorderColor = System.Drawing.Color.DarkBlue;
			this.calRock.MonthDays.HoverStyle.Border.Parent = this.calRock.MonthDays.HoverStyle;
			this.calRock.MonthDays.HoverStyle.Border.Transparency = 128;
			this.calRock.MonthDays.HoverStyle.Border.Visible = true;
			this.calRock.MonthDays.MarkHover = true;
			this.calRock.MonthDays.MarkSaturday = false;
			this.calRock.MonthDays.MarkSelectedDay = true;
			this.calRock.MonthDays.MarkSunday = true;
			this.calRock.MonthDays.MarkToday = true;
			this.calRock.MonthDays.Padding = new System.Windows.Forms.Padding(2);
			this.calRock.MonthDays.SaturdayColor = System.Drawing.Color.DarkGoldenrod;
			this.calRock.MonthDays.SelectedDay.Background.EndColor = System.Drawing.Color.Black;
			this.calRock.MonthDays.SelectedDay.Background.Gradient = CalendaRock.GradientStyle.None;
			this.calRock.MonthDays.SelectedDay.Background.Parent = this.calRock.MonthDays.SelectedDay;
			this.calRock.MonthDays.SelectedDay.Background.StartColor = System.Drawing.Color.FromArgb(230, 222, 185);
			this.calRock.MonthDays.SelectedDay.Background.Style = CalendaRock.EStyle.Solid;
			this.calRock.MonthDays.SelectedDay.Background.TransparencyEndColor = 255;
			this.calRock.MonthDays.SelectedDay.Background.TransparencyStartColor = 255;
			this.calRock.MonthDays.SelectedDay.Border.BorderColor = System.Drawing.Color.White;
			this.calRock.MonthDays.SelectedDay.Border.Parent = this.calRock.MonthDays.SelectedDay;
			this.calRock.MonthDays.SelectedDay.Border.Transparency = 255;
			this.calRock.MonthDays.SelectedDay.Border.Visible = false;
			this.calRock.MonthDays.SelectedDay.Font = new System.Drawing.Font("Tahoma", 9F);
			this.calRock.MonthDays.SelectedDay.ForeColor = System.Drawing.Color.Black;
			this.calRock.MonthDays.ShowTrailingDays = true;
			this.calRock.MonthDays.SundayColor = System.Drawing.Color.Red;
			this.calRock.MonthDays.TextTransparency = 255;
			this.calRock.MonthDays.TodayColor = System.Drawing.Color.Blue;
			this.calRock.MonthDays.TrailingDays.Background.EndColor = System.Drawing.Color.Black;
			this.calRock.MonthDays.TrailingDays.Background.Gradient = CalendaRock.GradientStyle.None;
			this.calRock.MonthDays.TrailingDays.Background.Parent = this.calRock.MonthDays.TrailingDays;
			this.calRock.MonthDays.TrailingDays.Background.StartColor = System.Drawing.Color.White;
			this.calRock.MonthDays.TrailingDays.Background.Style = CalendaRock.EStyle.Transparent;
			this.calRock.MonthDays.TrailingDays.Background.TransparencyEndColor = 255;
			this.calRock.MonthDays.TrailingDays.Background.TransparencyStartColor = 255;
			this.calRock.MonthDays.TrailingDays.Border.BorderColor = System.Drawing.Color.White;
			this.calRock.MonthDays.TrailingDays.Border.Parent = this.calRock.MonthDays.TrailingDays;
			this.calRock.MonthDays.TrailingDays.Border.Transparency = 255;
			this.calRock.MonthDays.TrailingDays.Border.Visible = false;
			this.calRock.MonthDays.TrailingDays.Font = new System.Drawing.Font("Tahoma", 9F);
			this.calRock.MonthDays.TrailingDays.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
			this.calRock.MonthImages.AprilImage = null;
			this.calRock.MonthImages.AugustImage = null;
			this.calRock.MonthImages.DecemberImage = null;
			this.calRock.MonthImages.FebruaryImage = null;
			this.calRock.MonthImages.ImagePosition = CalendaRock.MonthImagePosition.Top;
			this.calRock.MonthImages.ImagesHeight = 68;
			this.calRock.MonthImages.JanuaryImage = null;
			this.calRock.MonthImages.JulyImage = null;
			this.calRock.MonthImages.JuneImage = null;
			this.calRock.MonthImages.MarchImage = null;
			this.calRock.MonthImages.MayImage = null;
			this.calRock.MonthImages.NovemberImage = null;
			this.calRock.MonthImages.OctoberImage = null;
			this.calRock.MonthImages.SeptemberImage = null;
			this.calRock.MonthImages.UseImages = false;
			this.calRock.Name = "calRock";
			this.calRock.OnlyMonthMode = false;
			this.calRock.SelectedDate = new System.DateTime(((long)(0)));
			this.calRock.SelectionMode = CalendaRock.SelectionMode.One;
			this.calRock.Size = new System.Drawing.Size(299, 265);
			this.calRock.StartWithZoom = CalendaRock.ViewMode.Days;
			this.calRock.TabIndex = 5;
			this.calRock.WeekDays.Align = CalendaRock.HeaderAlign.Center;
			this.calRock.WeekDays.Background.EndColor = System.Drawing.Color.Black;
			this.calRock.WeekDays.Background.Gradient = CalendaRock.GradientStyle.None;
			this.calRock.WeekDays.Background.Parent = this.calRock.WeekDays;
			this.calRock.WeekDays.Background.StartColor = System.Drawing.Color.White;
			this.calRock.WeekDays.Background.Style = CalendaRock.EStyle.Transparent;
			this.calRock.WeekDays.Background.TransparencyEndColor = 255;
			this.calRock.WeekDays.Background.TransparencyStartColor = 255;
			this.calRock.WeekDays.Border.BorderColor = System.Drawing.Color.Black;
			this.calRock.WeekDays.Border.Parent = this.calRock.WeekDays;
			this.calRock.WeekDays.Border.Transparency = 255;
			this.calRock.WeekDays.Border.Visible = true;
			this.calRock.WeekDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.calRock.WeekDays.ForeColor = System.Drawing.Color.FromArgb(155, 155, 155);
			this.calRock.WeekDays.TextTransparency = 255;
			this.calRock.WeekDays.Visible = true;
			this.calRock.Weeknumbers.Align = CalendaRock.WeekNumberAlign.Center;
			this.calRock.Weeknumbers.Background.EndColor = System.Drawing.Color.Black;
			this.calRock.Weeknumbers.Background.Gradient = CalendaRock.GradientStyle.None;
			this.calRock.Weeknumbers.Background.Parent = this.calRock.Weeknumbers;
			this.calRock.Weeknumbers.Background.StartColor = System.Drawing.Color.White;
			this.calRock.Weeknumbers.Background.Style = CalendaRock.EStyle.Transparent;
			this.calRock.Weeknumbers.Background.TransparencyEndColor = 255;
			this.calRock.Weeknumbers.Background.TransparencyStartColor = 255;
			this.calRock.Weeknumbers.Border.BorderColor = System.Drawing.Color.Black;
			this.calRock.Weeknumbers.Border.Parent = this.calRock.Weeknumbers;
			this.calRock.Weeknumbers.Border.Transparency = 255;
			this.calRock.Weeknumbers.Border.Visible = true;
			this.calRock.Weeknumbers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.calRock.Weeknumbers.ForeColor = System.Drawing.Color.FromArgb(155, 155, 155);
			this.calRock.Weeknumbers.Padding = 5;
			this.calRock.Weeknumbers.TextTransparency = 255;
			this.calRock.Weeknumbers.Visible = true;
			// 
			// cbAttendanceLastEvent
			// 
			this.cbAttendanceLastEvent.FormattingEnabled = true;
			this.cbAttendanceLastEvent.Location = new System.Drawing.Point(177, 47);
			this.cbAttendanceLastEvent.Name = "cbAttendanceLastEvent";
			this.cbAttendanceLastEvent.Size = new System.Drawing.Size(142, 21);
			this.cbAttendanceLastEvent.TabIndex = 3;
			this.cbAttendanceLastEvent.SelectedIndexChanged += new System.EventHandler(this.cbAttendanceLastEvent_SelectedIndexChanged);
			// 
			// lblAttendanceLastEvent
			// 
			this.lblAttendanceLastEvent.AutoSize = true;
			this.lblAttendanceLastEvent.Location = new System.Drawing.Point(174, 31);
			this.lblAttendanceLastEvent.Name = "lblAttendanceLastEvent";
			this.lblAttendanceLastEvent.Size = new System.Drawing.Size(35, 13);
			this.lblAttendanceLastEvent.TabIndex = 2;
			this.lblAttendanceLastEvent.Text = "label2";
			// 
			// cbAttendance
			// 
			this.cbAttendance.FormattingEnabled = true;
			this.cbAttendance.Location = new System.Drawing.Point(20, 47);
			this.cbAttendance.Name = "cbAttendance";
			this.cbAttendance.Size = new System.Drawing.Size(121, 21);
			this.cbAttendance.TabIndex = 1;
			this.cbAttendance.SelectedIndexChanged += new System.EventHandler(this.cbAttendance_SelectedIndexChanged);
			// 
			// lblAttendance
			// 
			this.lblAttendance.AutoSize = true;
			this.lblAttendance.Location = new System.Drawing.Point(17, 31);
			this.lblAttendance.Name = "lblAttendance";
			this.lblAttendance.Size = new System.Drawing.Size(35, 13);
			this.lblAttendance.TabIndex = 0;
			this.lblAttendance.Text = "label1";
			// 
			// gbDENIPresult
			// 
			this.gbDENIPresult.BackColor = System.Drawing.Color.Transparent;
			this.gbDENIPresult.Controls.Add(this.txtLastDate);
			this.gbDENIPresult.Controls.Add(this.lblLastDate);
			this.gbDENIPresult.Controls.Add(this.txtFirstDate);
			this.gbDENIPresult.Controls.Add(this.lblFirstDate);
			this.gbDENIPresult.Location = new System.Drawing.Point(12, 438);
			this.gbDENIPresult.Name = "gbDENIPresult";
			this.gbDENIPresult.Size = new System.Drawing.Size(330, 91);
			this.gbDENIPresult.TabIndex = 1;
			this.gbDENIPresult.TabStop = false;
			this.gbDENIPresult.Text = "groupBox2";
			// 
			// txtLastDate
			// 
			this.txtLastDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.txtLastDate.Location = new System.Drawing.Point(184, 57);
			this.txtLastDate.Name = "txtLastDate";
			this.txtLastDate.ReadOnly = true;
			this.txtLastDate.Size = new System.Drawing.Size(135, 23);
			this.txtLastDate.TabIndex = 3;
			// 
			// lblLastDate
			// 
			this.lblLastDate.AutoSize = true;
			this.lblLastDate.Location = new System.Drawing.Point(6, 62);
			this.lblLastDate.Name = "lblLastDate";
			this.lblLastDate.Size = new System.Drawing.Size(35, 13);
			this.lblLastDate.TabIndex = 2;
			this.lblLastDate.Text = "label5";
			// 
			// txtFirstDate
			// 
			this.txtFirstDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.txtFirstDate.Location = new System.Drawing.Point(184, 28);
			this.txtFirstDate.Name = "txtFirstDate";
			this.txtFirstDate.ReadOnly = true;
			this.txtFirstDate.Size = new System.Drawing.Size(135, 23);
			this.txtFirstDate.TabIndex = 1;
			// 
			// lblFirstDate
			// 
			this.lblFirstDate.AutoSize = true;
			this.lblFirstDate.Location = new System.Drawing.Point(6, 31);
			this.lblFirstDate.Name = "lblFirstDate";
			this.lblFirstDate.Size = new System.Drawing.Size(35, 13);
			this.lblFirstDate.TabIndex = 0;
			this.lblFirstDate.Text = "label4";
			// 
			// gbDetails
			// 
			this.gbDetails.BackColor = System.Drawing.Color.Transparent;
			this.gbDetails.Controls.Add(this.btnReadDb);
			this.gbDetails.Controls.Add(this.rtbPatient);
			this.gbDetails.Controls.Add(this.lblPatient);
			this.gbDetails.Controls.Add(this.lblEndOfAttendance);
			this.gbDetails.Controls.Add(this.pnlSumma2);
			this.gbDetails.Controls.Add(this.pnlSumma1);
			this.gbDetails.Controls.Add(this.btnSave2Db);
			this.gbDetails.Controls.Add(this.txtUPT23);
			this.gbDetails.Controls.Add(this.lblUPT23);
			this.gbDetails.Controls.Add(this.txtUPT22);
			this.gbDetails.Controls.Add(this.lblUPT22);
			this.gbDetails.Controls.Add(this.txtUPT21);
			this.gbDetails.Controls.Add(this.lblUPT21);
			this.gbDetails.Controls.Add(this.txtUPT13);
			this.gbDetails.Controls.Add(this.lblUPT13);
			this.gbDetails.Controls.Add(this.txtUPT12);
			this.gbDetails.Controls.Add(this.lblUPT12);
			this.gbDetails.Controls.Add(this.txtBEVaUPT11);
			this.gbDetails.Controls.Add(this.lblBEVaUPT11);
			this.gbDetails.Controls.Add(this.txtAIT);
			this.gbDetails.Controls.Add(this.lblAIT);
			this.gbDetails.Location = new System.Drawing.Point(348, 12);
			this.gbDetails.Name = "gbDetails";
			this.gbDetails.Size = new System.Drawing.Size(285, 420);
			this.gbDetails.TabIndex = 2;
			this.gbDetails.TabStop = false;
			this.gbDetails.Text = "groupBox3";
			// 
			// btnReadDb
			// 
			this.btnReadDb.Location = new System.Drawing.Point(144, 382);
			this.btnReadDb.Name = "btnReadDb";
			this.btnReadDb.Size = new System.Drawing.Size(125, 30);
			this.btnReadDb.TabIndex = 20;
			this.btnReadDb.Text = "button4";
			this.btnReadDb.UseVisualStyleBackColor = true;
			this.btnReadDb.Visible = false;
			this.btnReadDb.Click += new System.EventHandler(this.btnReadDb_Click);
			// 
			// rtbPatient
			// 
			this.rtbPatient.BackColor = System.Drawing.Color.Ivory;
			this.rtbPatient.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.rtbPatient.ForeColor = System.Drawing.Color.DarkGreen;
			this.rtbPatient.Location = new System.Drawing.Point(69, 80);
			this.rtbPatient.Name = "rtbPatient";
			this.rtbPatient.Size = new System.Drawing.Size(200, 23);
			this.rtbPatient.TabIndex = 2;
			this.rtbPatient.Text = "";
			this.rtbPatient.TextChanged += new System.EventHandler(this.rtbPatient_TextChanged);
			// 
			// lblPatient
			// 
			this.lblPatient.AutoSize = true;
			this.lblPatient.Location = new System.Drawing.Point(6, 80);
			this.lblPatient.Name = "lblPatient";
			this.lblPatient.Size = new System.Drawing.Size(35, 13);
			this.lblPatient.TabIndex = 1;
			this.lblPatient.Text = "label6";
			// 
			// lblEndOfAttendance
			// 
			this.lblEndOfAttendance.AutoSize = true;
			this.lblEndOfAttendance.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblEndOfAttendance.Location = new System.Drawing.Point(5, 31);
			this.lblEndOfAttendance.Name = "lblEndOfAttendance";
			this.lblEndOfAttendance.Size = new System.Drawing.Size(147, 20);
			this.lblEndOfAttendance.TabIndex = 0;
			this.lblEndOfAttendance.Text = "labelEndOfAttendance";
			// 
			// pnlSumma2
			// 
			this.pnlSumma2.BackColor = System.Drawing.Color.Maroon;
			this.pnlSumma2.Location = new System.Drawing.Point(9, 372);
			this.pnlSumma2.Name = "pnlSumma2";
			this.pnlSumma2.Size = new System.Drawing.Size(260, 5);
			this.pnlSumma2.TabIndex = 18;
			// 
			// pnlSumma1
			// 
			this.pnlSumma1.BackColor = System.Drawing.Color.Maroon;
			this.pnlSumma1.Location = new System.Drawing.Point(9, 234);
			this.pnlSumma1.Name = "pnlSumma1";
			this.pnlSumma1.Size = new System.Drawing.Size(260, 5);
			this.pnlSumma1.TabIndex = 11;
			// 
			// btnSave2Db
			// 
			this.btnSave2Db.Location = new System.Drawing.Point(9, 382);
			this.btnSave2Db.Name = "btnSave2Db";
			this.btnSave2Db.Size = new System.Drawing.Size(125, 30);
			this.btnSave2Db.TabIndex = 19;
			this.btnSave2Db.Text = "button3";
			this.btnSave2Db.UseVisualStyleBackColor = true;
			this.btnSave2Db.Visible = false;
			this.btnSave2Db.Click += new System.EventHandler(this.btnSave2Db_Click);
			// 
			// txtUPT23
			// 
			this.txtUPT23.BackColor = System.Drawing.SystemColors.Info;
			this.txtUPT23.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.txtUPT23.Location = new System.Drawing.Point(9, 342);
			this.txtUPT23.Name = "txtUPT23";
			this.txtUPT23.ReadOnly = true;
			this.txtUPT23.Size = new System.Drawing.Size(260, 23);
			this.txtUPT23.TabIndex = 17;
			// 
			// lblUPT23
			// 
			this.lblUPT23.AutoSize = true;
			this.lblUPT23.Location = new System.Drawing.Point(6, 326);
			this.lblUPT23.Name = "lblUPT23";
			this.lblUPT23.Size = new System.Drawing.Size(41, 13);
			this.lblUPT23.TabIndex = 16;
			this.lblUPT23.Text = "label13";
			// 
			// txtUPT22
			// 
			this.txtUPT22.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.txtUPT22.Location = new System.Drawing.Point(9, 300);
			this.txtUPT22.Name = "txtUPT22";
			this.txtUPT22.ReadOnly = true;
			this.txtUPT22.Size = new System.Drawing.Size(100, 23);
			this.txtUPT22.TabIndex = 15;
			// 
			// lblUPT22
			// 
			this.lblUPT22.AutoSize = true;
			this.lblUPT22.Location = new System.Drawing.Point(6, 284);
			this.lblUPT22.Name = "lblUPT22";
			this.lblUPT22.Size = new System.Drawing.Size(41, 13);
			this.lblUPT22.TabIndex = 14;
			this.lblUPT22.Text = "label12";
			// 
			// txtUPT21
			// 
			this.txtUPT21.BackColor = System.Drawing.SystemColors.Info;
			this.txtUPT21.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.txtUPT21.Location = new System.Drawing.Point(9, 258);
			this.txtUPT21.Name = "txtUPT21";
			this.txtUPT21.ReadOnly = true;
			this.txtUPT21.Size = new System.Drawing.Size(260, 23);
			this.txtUPT21.TabIndex = 13;
			// 
			// lblUPT21
			// 
			this.lblUPT21.AutoSize = true;
			this.lblUPT21.Location = new System.Drawing.Point(6, 242);
			this.lblUPT21.Name = "lblUPT21";
			this.lblUPT21.Size = new System.Drawing.Size(41, 13);
			this.lblUPT21.TabIndex = 12;
			this.lblUPT21.Text = "label11";
			// 
			// txtUPT13
			// 
			this.txtUPT13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.txtUPT13.Location = new System.Drawing.Point(9, 205);
			this.txtUPT13.Name = "txtUPT13";
			this.txtUPT13.ReadOnly = true;
			this.txtUPT13.Size = new System.Drawing.Size(100, 23);
			this.txtUPT13.TabIndex = 10;
			// 
			// lblUPT13
			// 
			this.lblUPT13.AutoSize = true;
			this.lblUPT13.Location = new System.Drawing.Point(6, 189);
			this.lblUPT13.Name = "lblUPT13";
			this.lblUPT13.Size = new System.Drawing.Size(41, 13);
			this.lblUPT13.TabIndex = 9;
			this.lblUPT13.Text = "label10";
			// 
			// txtUPT12
			// 
			this.txtUPT12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.txtUPT12.Location = new System.Drawing.Point(9, 163);
			this.txtUPT12.Name = "txtUPT12";
			this.txtUPT12.ReadOnly = true;
			this.txtUPT12.Size = new System.Drawing.Size(100, 23);
			this.txtUPT12.TabIndex = 8;
			// 
			// lblUPT12
			// 
			this.lblUPT12.AutoSize = true;
			this.lblUPT12.Location = new System.Drawing.Point(6, 147);
			this.lblUPT12.Name = "lblUPT12";
			this.lblUPT12.Size = new System.Drawing.Size(35, 13);
			this.lblUPT12.TabIndex = 7;
			this.lblUPT12.Text = "label9";
			// 
			// txtBEVaUPT11
			// 
			this.txtBEVaUPT11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.txtBEVaUPT11.Location = new System.Drawing.Point(167, 121);
			this.txtBEVaUPT11.Name = "txtBEVaUPT11";
			this.txtBEVaUPT11.ReadOnly = true;
			this.txtBEVaUPT11.Size = new System.Drawing.Size(100, 23);
			this.txtBEVaUPT11.TabIndex = 6;
			// 
			// lblBEVaUPT11
			// 
			this.lblBEVaUPT11.AutoSize = true;
			this.lblBEVaUPT11.Location = new System.Drawing.Point(164, 105);
			this.lblBEVaUPT11.Name = "lblBEVaUPT11";
			this.lblBEVaUPT11.Size = new System.Drawing.Size(35, 13);
			this.lblBEVaUPT11.TabIndex = 5;
			this.lblBEVaUPT11.Text = "label8";
			// 
			// txtAIT
			// 
			this.txtAIT.BackColor = System.Drawing.SystemColors.Control;
			this.txtAIT.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.txtAIT.Location = new System.Drawing.Point(9, 121);
			this.txtAIT.Name = "txtAIT";
			this.txtAIT.ReadOnly = true;
			this.txtAIT.Size = new System.Drawing.Size(100, 23);
			this.txtAIT.TabIndex = 4;
			// 
			// lblAIT
			// 
			this.lblAIT.AutoSize = true;
			this.lblAIT.Location = new System.Drawing.Point(6, 105);
			this.lblAIT.Name = "lblAIT";
			this.lblAIT.Size = new System.Drawing.Size(35, 13);
			this.lblAIT.TabIndex = 3;
			this.lblAIT.Text = "label7";
			// 
			// gbLang
			// 
			this.gbLang.BackColor = System.Drawing.Color.Transparent;
			this.gbLang.Controls.Add(this.pictureBoxGer);
			this.gbLang.Controls.Add(this.pictureBoxEng);
			this.gbLang.Location = new System.Drawing.Point(521, 438);
			this.gbLang.Name = "gbLang";
			this.gbLang.Size = new System.Drawing.Size(112, 91);
			this.gbLang.TabIndex = 3;
			this.gbLang.TabStop = false;
			this.gbLang.Text = "groupBox4";
			// 
			// pictureBoxGer
			// 
			this.pictureBoxGer.Image = global::DentalNationalInsuranceDate.Properties.Resources.german;
			this.pictureBoxGer.Location = new System.Drawing.Point(66, 31);
			this.pictureBoxGer.Name = "pictureBoxGer";
			this.pictureBoxGer.Size = new System.Drawing.Size(34, 20);
			this.pictureBoxGer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxGer.TabIndex = 9;
			this.pictureBoxGer.TabStop = false;
			this.pictureBoxGer.Click += new System.EventHandler(this.pictureBoxGer_Click);
			// 
			// pictureBoxEng
			// 
			this.pictureBoxEng.Image = global::DentalNationalInsuranceDate.Properties.Resources.usa;
			this.pictureBoxEng.Location = new System.Drawing.Point(6, 31);
			this.pictureBoxEng.Name = "pictureBoxEng";
			this.pictureBoxEng.Size = new System.Drawing.Size(34, 20);
			this.pictureBoxEng.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxEng.TabIndex = 8;
			this.pictureBoxEng.TabStop = false;
			this.pictureBoxEng.Click += new System.EventHandler(this.pictureBoxEng_Click);
			// 
			// btnDENIP
			// 
			this.btnDENIP.Location = new System.Drawing.Point(357, 488);
			this.btnDENIP.Name = "btnDENIP";
			this.btnDENIP.Size = new System.Drawing.Size(125, 30);
			this.btnDENIP.TabIndex = 4;
			this.btnDENIP.Text = "button5";
			this.btnDENIP.UseVisualStyleBackColor = true;
			this.btnDENIP.Visible = false;
			this.btnDENIP.Click += new System.EventHandler(this.btnDENIP_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BackgroundImage = global::DentalNationalInsuranceDate.Properties.Resources.dentalNatInsPlanLogo;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.ClientSize = new System.Drawing.Size(644, 537);
			this.Controls.Add(this.btnDENIP);
			this.Controls.Add(this.gbLang);
			this.Controls.Add(this.gbDetails);
			this.Controls.Add(this.gbDENIPresult);
			this.Controls.Add(this.gbDENIPparam);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Form1";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
			this.gbDENIPparam.ResumeLayout(false);
			this.gbDENIPparam.PerformLayout();
			this.gbDENIPresult.ResumeLayout(false);
			this.gbDENIPresult.PerformLayout();
			this.gbDetails.ResumeLayout(false);
			this.gbDetails.PerformLayout();
			this.gbLang.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxEng)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.GroupBox gbDENIPparam;
		private System.Windows.Forms.ComboBox cbAttendanceLastEvent;
		private System.Windows.Forms.Label lblAttendanceLastEvent;
		private System.Windows.Forms.ComboBox cbAttendance;
		private System.Windows.Forms.Label lblAttendance;
		private System.Windows.Forms.Label lblRock;
		/// <summary>
		/// Date picker read by the calculate handler; its culture and minimum date are set at run
		/// time.
		/// </summary>
		private CalendaRock.Calendar calRock;
		private System.Windows.Forms.GroupBox gbDENIPresult;
		private System.Windows.Forms.Button btnCalculate;
		private System.Windows.Forms.TextBox txtLastDate;
		private System.Windows.Forms.Label lblLastDate;
		private System.Windows.Forms.TextBox txtFirstDate;
		private System.Windows.Forms.Label lblFirstDate;
		private System.Windows.Forms.GroupBox gbDetails;
		private System.Windows.Forms.TextBox txtAIT;
		private System.Windows.Forms.Label lblAIT;
		private System.Windows.Forms.GroupBox gbLang;
		private System.Windows.Forms.TextBox txtUPT12;
		private System.Windows.Forms.Label lblUPT12;
		private System.Windows.Forms.TextBox txtBEVaUPT11;
		private System.Windows.Forms.Label lblBEVaUPT11;
		private System.Windows.Forms.TextBox txtUPT13;
		private System.Windows.Forms.Label lblUPT13;
		/// <summary>
		/// Receives the summary line for the checkup type; no single step writes a date into it.
		/// </summary>
		private System.Windows.Forms.TextBox txtUPT23;
		private System.Windows.Forms.Label lblUPT23;
		private System.Windows.Forms.TextBox txtUPT22;
		private System.Windows.Forms.Label lblUPT22;
		/// <summary>
		/// A step box for checkups, which also receives the summary line for types 0 and 1.
		/// </summary>
		private System.Windows.Forms.TextBox txtUPT21;
		private System.Windows.Forms.Label lblUPT21;
		private System.Windows.Forms.Button btnSave2Db;
		private System.Windows.Forms.PictureBox pictureBoxGer;
		private System.Windows.Forms.PictureBox pictureBoxEng;
		private System.Windows.Forms.Panel pnlSumma1;
		private System.Windows.Forms.Panel pnlSumma2;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Label lblEndOfAttendance;
		/// <summary>
		/// Patient id box; its edits flow into denidID.
		/// </summary>
		private System.Windows.Forms.RichTextBox rtbPatient;
		private System.Windows.Forms.Label lblPatient;
		private System.Windows.Forms.Button btnReadDb;
		private System.Windows.Forms.Button btnDENIP;

		#endregion
	}
}
