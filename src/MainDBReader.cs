/*
 * Shows the rows of one SQLite table in two grids and decrypts most of their columns on the way.
 * One grid can be filtered and sorted and is bound to a list of DenipDataModel objects. The other
 * is a plain grid filled cell by cell from a second query. The caller sets the public fields
 * (connection, both queries, column arrays, resources, culture, version, denil) before the form
 * loads, because the load handler reads them in a fixed order. Filter and sort events rebuild the
 * bound list from the full list, and the checkbox picks which grid is visible.
 */
using DentalNationalInsuranceLibrary;
using Aniko.ADGV;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq.Dynamic;

namespace DentalNationalInsuranceDate
{
    public class MainDBReader : Form
    {
        // ---------------------------------
        // properties
        // ---------------------------------

        public DenilMain denil;
        /// <summary>
        /// Full decrypted list. Sorting replaces it with a sorted copy.
        /// </summary>
        private List<DenipDataModel> m_dataGridBindingList = null;
        /// <summary>
        /// Rows that pass the current filter. The sort handler reads it only while a filter string
        /// is set, and by then the filter handler has assigned it.
        /// </summary>
        private List<DenipDataModel> m_filteredList = null;
        /// <summary>
        /// Resource strings looked up by SwitchLanguage in the culture held in cinfo. It must be
        /// set before the form loads.
        /// </summary>
        public ResourceManager resman;

        public CultureInfo cinfo;

        /// <summary>
        /// Only Major and Minor reach the title, so a version of 2.5.1 shows as "v2.5".
        /// </summary>
        public Version appVersion;

        /// <summary>
        /// Both load methods run their commands on this connection without opening it, so it must
        /// already be open when the form loads.
        /// </summary>
        public SQLiteConnection sqlite;

        /// <summary>
        /// Name of the data set table that CreateDataGridViewContent binds to the plain grid.
        /// </summary>
        public string tblWalkOfLife;

        /// <summary>
        /// Query for the model list. Its result must contain every column named in
        /// tblWOLcolumnsNameArray.
        /// </summary>
        public string sql;

        public string sqlC;

        public string tblWOLcolumns;

        /// <summary>
        /// Its length sets how many plain-grid columns are added. Their names come from
        /// tblWOLcolumnsNameArray at the same index, so that array must be at least as long.
        /// </summary>
        public string[] tblWOLcolumnsArray;

        /// <summary>
        /// Order matters: index 0 fills ID, 1 fills Type, 2 to 9 are encrypted text, and 10 is an
        /// encrypted timestamp.
        /// </summary>
        public string[] tblWOLcolumnsNameArray;

        public string[] tblWOLcolumnsTypeArray;

        // ---------------------------------
        // constructor
        // ---------------------------------

        public MainDBReader()
        {
            InitializeComponent();
        }

        // ---------------------------------
        // main events
        // ---------------------------------

        private void MainDBReader_Load(object sender, EventArgs e)
        {
            // Resources are read first. The model list must exist before SetupDataBinding binds
            // it, and styling comes last so that there are rows and columns to style.
            SwitchLanguage();
            CreateDenipDataModelListContent();
            CreateDataGridViewContent();
            SetupDataBinding();
            StyleAdvancedDataGridView();
            StyleDataGridView();
        }

        /// <summary>
        /// The form sees key presses from its child controls because KeyPreview is set in
        /// InitializeComponent.
        /// </summary>
        private void MainDBReader_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                // Escape disposes the window by closing it, while btnClose only hides it.
                Close();
            }
        }

        // ---------------------------------
        // custom controls events
        // ---------------------------------

        // Filter changed event
        private void anikoADGV_FilterStringChanged(object sender, AdvancedDataGridView.FilterEventArgs e)
        {
            try
            {
                // A cleared filter shows the full list again, in the order of the last sort, and
                // resets m_filteredList to it.
                if (String.IsNullOrEmpty(anikoADGV.FilterString))
                {
                    m_filteredList = m_dataGridBindingList;
                    anikoADGV.DataSource = m_dataGridBindingList;
                }
                else
                {
                    if (m_filteredList == null)
                    {
                        m_filteredList = m_dataGridBindingList;
                    }

                    // Turns the grid's filter text into an expression that System.Linq.Dynamic's
                    // Where accepts; the conversion itself is done by denil.
                    var filter = FilterStringConverter(anikoADGV.FilterString);
                    // The filter string holds every column's filter, so it is applied to the full
                    // list. A widened or dropped column filter thus brings its rows back.
                    m_filteredList = m_dataGridBindingList.Where(filter).ToList();
                    anikoADGV.DataSource = m_filteredList;
                }
            }
            catch (Exception exc)
            {
                // An expression that fails to parse or evaluate only shows its message, and the
                // grid keeps its previous data source.
                MessageBox.Show(exc.Message);
            }

            finally
            {
                // Runs whether or not the filter succeeded, so that rows bound from a new data
                // source get the read-only flag and the styles again.
                StyleAdvancedDataGridView();
            }
        }

        private void anikoADGV_SortStringChanged(object sender, AdvancedDataGridView.SortEventArgs e)
        {
            try
            {
                // A cleared sort changes nothing, so the rows stay in the last sorted order.
                if (String.IsNullOrEmpty(anikoADGV.SortString))
                {
                    return;
                }

                // The grid wraps column names in brackets, for example "[Patient] ASC", and
                // Dynamic LINQ needs "Patient ASC".
                var sortExpress = anikoADGV.SortString.Replace("[", "").Replace("]", "");

                // The full list is always replaced by its sorted copy, so that order is kept when
                // a filter is later set, changed or cleared. A filtered list is sorted as well.
                m_dataGridBindingList = m_dataGridBindingList.OrderBy(sortExpress).ToList();
                // The sorted full list is shown only when no filter is set; otherwise the filtered
                // subset is shown in the same order.
                if (String.IsNullOrEmpty(anikoADGV.FilterString))
                {
                    anikoADGV.DataSource = m_dataGridBindingList;
                }
                else
                {
                    m_filteredList = m_filteredList.OrderBy(sortExpress).ToList();
                    anikoADGV.DataSource = m_filteredList;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }

            finally
            {
                StyleAdvancedDataGridView();
            }
        }

        // ---------------------------------
        // standard control events
        // ---------------------------------

        // Hide the form
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        // Toggle view type of the data in the form of List or DataGrid based on the checkbox status
        private void cbFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (cbFilter.Checked)
            {
                anikoADGV.Show();
                anikoDGV.Hide();
            }
            else
            {
                anikoADGV.Hide();
                anikoDGV.Show();
            }
        }

        // ---------------------------------
        // method handling
        // ---------------------------------

        // Switch language based on resource file text entries
        private void SwitchLanguage()
        {
            // Builds the title from the "AppName" text plus major and minor version, for example
            // "<name> v2.5".
            this.Text = resman.GetString("AppName", cinfo) + " v" + appVersion.Major.ToString() + "." + appVersion.Minor.ToString();
            gbDataFromDB.Text = resman.GetString("GroupBoxDatabaseContent", cinfo);
            lblDataGridView.Text = resman.GetString("DatabaseContent", cinfo);
            btnClose.Text = resman.GetString("ButtonClose", cinfo);
            cbFilter.Text = resman.GetString("CheckBoxFilter", cinfo);
        }

        // Create a list object for loading data from database
        private void CreateDenipDataModelListContent()
        {
            SQLiteCommand sqlComm = new SQLiteCommand(sql, sqlite);

            // First create a linq lambda C# object collection
            m_dataGridBindingList = new List<DenipDataModel>();

            // Load the linq lambda collection with database content
            using (SQLiteDataReader sqlReader = sqlComm.ExecuteReader())
            {
                // Each database row becomes one model, added in the order the query returns the
                // rows.
                while (sqlReader.Read())
                {
                    DenipDataModel denipDM = new DenipDataModel();
                    // The index picks the property to fill. Only indices 0 to 10 are mapped, so
                    // extra names are skipped and missing ones leave their properties at default.
                    for (int i = 0; i < tblWOLcolumnsNameArray.Length; i++)
                    {
                        if (i == 0)
                        {
                            // The value goes through a string before Int32 conversion. A NULL
                            // becomes an empty string, which Convert.ToInt32 rejects with a
                            // FormatException that stops the load.
                            denipDM.ID = Convert.ToInt32(Convert.ToString(sqlReader.GetValue(sqlReader.GetOrdinal(this.tblWOLcolumnsNameArray[i]))));
                        }

                        else if (i == 1)
                        {
                            // Type is stored unencrypted and is copied as text.
                            denipDM.Type = Convert.ToString(sqlReader.GetValue(sqlReader.GetOrdinal(this.tblWOLcolumnsNameArray[i])));
                        }

                        else if (i == 2)
                        {
                            // Patient and the seven columns after it are stored encrypted, so each
                            // is run through Decrypt before it is assigned.
                            denipDM.Patient = DenilENCGenerator.Decrypt(Convert.ToString(sqlReader.GetValue(sqlReader.GetOrdinal(this.tblWOLcolumnsNameArray[i]))));
                        }

                        else if (i == 3)
                        {
                            denipDM.Ait = DenilENCGenerator.Decrypt(Convert.ToString(sqlReader.GetValue(sqlReader.GetOrdinal(this.tblWOLcolumnsNameArray[i]))));
                        }

                        else if (i == 4)
                        {
                            denipDM.BevaUpt11 = DenilENCGenerator.Decrypt(Convert.ToString(sqlReader.GetValue(sqlReader.GetOrdinal(this.tblWOLcolumnsNameArray[i]))));
                        }

                        else if (i == 5)
                        {
                            denipDM.Upt12 = DenilENCGenerator.Decrypt(Convert.ToString(sqlReader.GetValue(sqlReader.GetOrdinal(this.tblWOLcolumnsNameArray[i]))));
                        }

                        else if (i == 6)
                        {
                            denipDM.Upt13 = DenilENCGenerator.Decrypt(Convert.ToString(sqlReader.GetValue(sqlReader.GetOrdinal(this.tblWOLcolumnsNameArray[i]))));
                        }

                        else if (i == 7)
                        {
                            denipDM.Upt21 = DenilENCGenerator.Decrypt(Convert.ToString(sqlReader.GetValue(sqlReader.GetOrdinal(this.tblWOLcolumnsNameArray[i]))));
                        }

                        else if (i == 8)
                        {
                            denipDM.Upt22 = DenilENCGenerator.Decrypt(Convert.ToString(sqlReader.GetValue(sqlReader.GetOrdinal(this.tblWOLcolumnsNameArray[i]))));
                        }

                        else if (i == 9)
                        {
                            denipDM.Upt23 = DenilENCGenerator.Decrypt(Convert.ToString(sqlReader.GetValue(sqlReader.GetOrdinal(this.tblWOLcolumnsNameArray[i]))));
                        }

                        else if (i == 10)
                        {
                            // The date is kept as a DateTime, so sorting on this column is
                            // chronological; the grid shows it in the current culture's format.
                            denipDM.SavedDate = DenilENCGenerator.UnixTimestampToDateTime(Convert.ToDouble(DenilENCGenerator.Decrypt(Convert.ToString(sqlReader.GetValue(sqlReader.GetOrdinal(this.tblWOLcolumnsNameArray[i]))))));
                        }
                    }
                    m_dataGridBindingList.Add(denipDM);
                }
            }
            // The reader is closed by its using block; the command is released here.
            sqlComm.Dispose();
        }

        // Create a datagridview object for loading data from database
        private void CreateDataGridViewContent()
        {
            // Fills the plain grid from a separate query, sqlC, which must return the same named
            // columns.
            SQLiteCommand sqlComm = new SQLiteCommand(sqlC, sqlite);

            // Empty data set whose table is used as data source at the end
            DataSet dataSet = new DataSet();

            // Determine the columns for the empty anikoDGV based on the column name array
            int x = 0;
            // Each column gets the same text as name and header, so cells can be addressed by
            // column name below.
            foreach (string s in tblWOLcolumnsArray)
            {
                anikoDGV.Columns.Add(tblWOLcolumnsNameArray[x], tblWOLcolumnsNameArray[x]);
                x++;
            }

            // Load the anikoDGV with database content
            using (SQLiteDataReader sqlReader = sqlComm.ExecuteReader())
            {
                while (sqlReader.Read())
                {
                    // Rows.Add returns the new row's index, which is used to fetch the row and
                    // fill its cells.
                    var index = anikoDGV.Rows.Add();
                    var row = anikoDGV.Rows[index];
                    for (int i = 0; i < tblWOLcolumnsNameArray.Length; i++)
                    {
                        anikoDGV.Columns[i].HeaderCell.Style.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
                        // The column is chosen by position. With 11 names, 0 and 1 are copied raw,
                        // 2 to 9 are decrypted, and 10 is treated as the date. The date here is
                        // always the last column, not index 10.
                        if (i == 0 || i == 1)
                        {
                            row.Cells[tblWOLcolumnsNameArray[i]].Value = sqlReader.GetValue(sqlReader.GetOrdinal(this.tblWOLcolumnsNameArray[i]));
                        }
                        else if (i > 1 && i < (tblWOLcolumnsNameArray.Length) - 1)
                        {
                            row.Cells[tblWOLcolumnsNameArray[i]].Value = DenilENCGenerator.Decrypt(Convert.ToString(sqlReader.GetValue(sqlReader.GetOrdinal(this.tblWOLcolumnsNameArray[i]))));
                        }

                        else
                        {
                            row.Cells[tblWOLcolumnsNameArray[i]].Value = DenilENCGenerator.UnixTimestampToDateTime(Convert.ToDouble(DenilENCGenerator.Decrypt(Convert.ToString(sqlReader.GetValue(sqlReader.GetOrdinal(this.tblWOLcolumnsNameArray[i]))))));
                        }
                    }
                }
            }
            sqlComm.Dispose();

            // reset the anikoDGV data source
            anikoDGV.DataSource = null;
            anikoDGV.DataSource = dataSet.Tables[this.tblWalkOfLife];
        }

        // Filter string builder for the anikoADGV
        private string FilterStringConverter(string filter)
        {
            // Forwards to denil, so denil must be set before the first filter is applied.
            return denil.FilterStringConverter(filter);
        }

        // Setup data binding of the anikoADGV with the list
        private void SetupDataBinding()
        {
            // Clears old bindings and the data source so that assigning the list makes the grid
            // rebind from scratch.
            anikoADGV.DataBindings.Clear();
            anikoADGV.DataSource = null;

            anikoADGV.DataSource = m_dataGridBindingList;
            // Row heights are fitted once after binding; later rebinds rely on
            // StyleAdvancedDataGridView instead.
            anikoADGV.AutoResizeRows();
        }

        // Style the AdvancedDataGridView (ADGV)
        private void StyleAdvancedDataGridView()
        {
            try
            {
                // Read-only is set per cell, so it has to be set again each time a new data source
                // creates new rows.
                foreach (DataGridViewRow row in anikoADGV.Rows)
                {
                    // Make every cell read-only
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        cell.ReadOnly = true;
                    }
                }

                foreach (DataGridViewColumn column in anikoADGV.Columns)
                {
                    column.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 11, GraphicsUnit.Pixel);
                    column.DefaultCellStyle.BackColor = Color.Ivory;
                    column.HeaderCell.Style.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
                }

                // DisplayedCells measures only the visible rows, which keeps the repeated
                // restyling after each filter or sort cheaper than measuring all rows.
                anikoADGV.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                anikoADGV.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
                // With header visual styles turned off, the header BackColor set on the next line
                // is drawn instead of the system theme.
                anikoADGV.EnableHeadersVisualStyles = false;
                anikoADGV.ColumnHeadersDefaultCellStyle.BackColor = Color.Goldenrod;
            }
            catch
            {

            }
        }

        // Style the DataGridView (DGV)
        private void StyleDataGridView()
        {
            try
            {
                // This grid is filled once, so rows and columns are sized over all cells.
                anikoDGV.AutoResizeRows();
                foreach (DataGridViewRow row in anikoDGV.Rows)
                {
                    // Make every cell read-only
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        cell.ReadOnly = true;
                    }
                }

                foreach (DataGridViewColumn column in anikoDGV.Columns)
                {
                    column.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 11, GraphicsUnit.Pixel);
                    column.DefaultCellStyle.BackColor = Color.Moccasin;
                    column.HeaderCell.Style.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
                }

                // AllCells measures every row; the plain grid is styled only once, on load.
                anikoDGV.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                anikoDGV.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
                anikoDGV.EnableHeadersVisualStyles = false;
                anikoDGV.ColumnHeadersDefaultCellStyle.BackColor = Color.Beige;
            }
            catch
            {

            }
        }

        // ---------------------------------
        // setup
        // ---------------------------------

        private System.Windows.Forms.GroupBox gbDataFromDB;
        private System.Windows.Forms.Label lblDataGridView;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// It shares its location and size with anikoDGV, and cbFilter decides which of the two is
        /// visible.
        /// </summary>
        private AdvancedDataGridView anikoADGV;
        /// <summary>
        /// Starts hidden, because cbFilter starts checked and the advanced grid is shown first.
        /// </summary>
        private System.Windows.Forms.DataGridView anikoDGV;
        private CheckBox cbFilter;

        /// <summary>
        /// Holds designer components and is released in Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Releases the designer components only on an explicit dispose, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// cbFilter is checked before its CheckedChanged handler is attached, so the handler does
        /// not run during setup. The starting view comes from anikoDGV.Visible being false.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainDBReader));
            gbDataFromDB = new GroupBox();
            cbFilter = new CheckBox();
            anikoDGV = new DataGridView();
            anikoADGV = new AdvancedDataGridView();
            lblDataGridView = new Label();
            btnClose = new Button();
            gbDataFromDB.SuspendLayout();
            ((ISupportInitialize)anikoDGV).BeginInit();
            ((ISupportInitialize)anikoADGV).BeginInit();
            SuspendLayout();
            // 
            // gbDataFromDB
            // 
            gbDataFromDB.BackColor = Color.Transparent;
            gbDataFromDB.BackgroundImage = Properties.Resources.dentalNatInsPlanLogo;
            gbDataFromDB.BackgroundImageLayout = ImageLayout.Zoom;
            gbDataFromDB.Controls.Add(cbFilter);
            gbDataFromDB.Controls.Add(anikoDGV);
            gbDataFromDB.Controls.Add(anikoADGV);
            gbDataFromDB.Controls.Add(lblDataGridView);
            gbDataFromDB.Controls.Add(btnClose);
            gbDataFromDB.Location = new Point(12, 12);
            gbDataFromDB.Name = "gbDataFromDB";
            gbDataFromDB.Size = new Size(1185, 475);
            gbDataFromDB.TabIndex = 0;
            gbDataFromDB.TabStop = false;
            gbDataFromDB.Text = "groupBox1";
            // 
            // cbFilter
            // 
            cbFilter.AutoSize = true;
            cbFilter.Checked = true;
            cbFilter.CheckState = CheckState.Checked;
            cbFilter.Location = new Point(900, 446);
            cbFilter.Name = "cbFilter";
            cbFilter.Size = new Size(80, 17);
            cbFilter.TabIndex = 7;
            cbFilter.Text = "checkBox1";
            cbFilter.UseVisualStyleBackColor = true;
            cbFilter.CheckedChanged += cbFilter_CheckedChanged;
            // 
            // anikoDGV
            // 
            anikoDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            anikoDGV.Location = new Point(6, 41);
            anikoDGV.Name = "anikoDGV";
            anikoDGV.Size = new Size(1170, 390);
            anikoDGV.TabIndex = 6;
            anikoDGV.Visible = false;
            // 
            // anikoADGV
            // 
            anikoADGV.AllowUserToAddRows = false;
            anikoADGV.AllowUserToDeleteRows = false;
            anikoADGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            anikoADGV.FilterAndSortEnabled = true;
            anikoADGV.FilterStringChangedInvokeBeforeDatasourceUpdate = true;
            anikoADGV.Location = new Point(6, 41);
            anikoADGV.Name = "anikoADGV";
            anikoADGV.RightToLeft = RightToLeft.No;
            anikoADGV.Size = new Size(1170, 390);
            anikoADGV.SortStringChangedInvokeBeforeDatasourceUpdate = false;
            anikoADGV.TabIndex = 1;
            anikoADGV.SortStringChanged += anikoADGV_SortStringChanged;
            anikoADGV.FilterStringChanged += anikoADGV_FilterStringChanged;
            // 
            // lblDataGridView
            // 
            lblDataGridView.AutoSize = true;
            lblDataGridView.Location = new Point(6, 25);
            lblDataGridView.Name = "lblDataGridView";
            lblDataGridView.Size = new Size(35, 13);
            lblDataGridView.TabIndex = 0;
            lblDataGridView.Text = "label1";
            // 
            // btnClose
            // 
            btnClose.Location = new Point(1051, 438);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(125, 30);
            btnClose.TabIndex = 2;
            btnClose.Text = "button1";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // MainDBReader
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            BackgroundImage = Properties.Resources.dentalNatInsPlanLogo;
            BackgroundImageLayout = ImageLayout.Zoom;
            ClientSize = new Size(1204, 494);
            Controls.Add(gbDataFromDB);
            DoubleBuffered = true;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            Name = "MainDBReader";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "MainDBReader";
            Load += MainDBReader_Load;
            KeyPress += MainDBReader_KeyPress;
            gbDataFromDB.ResumeLayout(false);
            gbDataFromDB.PerformLayout();
            ((ISupportInitialize)anikoDGV).EndInit();
            ((ISupportInitialize)anikoADGV).EndInit();
            ResumeLayout(false);
        }
    }
}
