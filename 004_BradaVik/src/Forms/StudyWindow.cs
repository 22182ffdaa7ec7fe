/*
 * Shows a study's dam-point table in a grid and lets the user delete a dam project or ask to load
 * one from a context menu. OpenDBFTableinDataGridView binds the table and records which column
 * indexes to shade grey, and UpdateCells reapplies that shading each time a cell is entered. Grid
 * and menu events are passed on to this form's public events, which the host has to subscribe to
 * before the grid raises them. A delete removes the project folder, then the bound row, then the
 * geodatabase features that share the row's ObjectID. Closing the window only hides it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BradaVik.Events;
using BradaVik.Models;

namespace BradaVik.Forms
{
    public partial class StudyWindow : Form
    {
        #region Class members

        /// <summary>
        /// Column indexes to shade grey. Each bind appends to this list and nothing here clears it;
        /// Contains checks are unaffected by duplicates.
        /// </summary>
        private IList<int> _disableColumnIndex = new List<int>();
        /// <summary>
        /// Holds the last table passed to OpenDBFTableinDataGridView, and is reassigned from the
        /// grid's DataSource after a delete.
        /// </summary>
        private DataTable _studyDataTable;
        private bool _isStudyLoaded = false;

        #endregion

        #region Constructors
        public StudyWindow()
        {
            InitializeComponent();

            // CellEnter fires whenever the current cell changes, by mouse or keyboard, and the
            // handler runs UpdateCells each time.
            dgvDams.RowHeaderMouseClick += new DataGridViewCellMouseEventHandler(dgvDams_RowHeaderMouseClick);
            dgvDams.CellEnter += new DataGridViewCellEventHandler(dgvDams_CellMouseClick);
            dgvDams.CellValueChanged += new DataGridViewCellEventHandler(dgvDams_CellValueChanged);
            contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStrip1_Opening);
        }
        #endregion

        #region Events handler
        public event EventHandler LoadDamProjectClick;
        public event EventHandler RowSelected;
        public event EventHandler RowUnselected;
        public event EventHandler CellValueChangedEvent;
        public event DataGridViewCellMouseEventHandler RowHeaderMouseClick;
        public event DataGridViewCellEventHandler CellMouseEnter;
        public event DataGridViewCellEventHandler CellValueChanged;
        public event LoadDamProjectEventDelegate LoadDamProjectEvent;
        public event ProcessStatusEventDelegate ProcessStatusEvent;
        #endregion

        #region Properties
        public bool IsStudyLoaded
        {
            get
            {
                return _isStudyLoaded;
            }
            set
            {
                _isStudyLoaded = value;
            }
        }

        public DataTable StudyDataTable
        {
            get { return _studyDataTable; }
        }
        #endregion

        #region Business logic
        /// <summary>
        /// Returns a row only when exactly one whole row is selected, which in the grid's default
        /// selection mode means a row header was clicked; a selected cell alone gives null.
        /// </summary>
        public DataGridViewRow SelectedStudy()
        {
            if (dgvDams.SelectedRows.Count == 1)
            {
                return dgvDams.SelectedRows[0];
            }
            return null;
        }

        /// <summary>
        /// Stores the table, binds it, and then shades the identifier columns in every row.
        /// </summary>
        public void OpenDBFTableinDataGridView(DataTable damPointDataTable)
        {
            try
            {
                _studyDataTable = damPointDataTable;
                dgvDams.DataSource = damPointDataTable;

                //Disable specific column
                for (int i = 0; i < dgvDams.ColumnCount; i++)
                {
                    string heaerText = dgvDams.Columns[i].HeaderText;
                    // Matching ignores case, so headers such as "ObjectID", "nid_id" and "Name"
                    // all match. Only the cell BackColor is changed.
                    if (heaerText.ToUpper() == "OBJECTID" || heaerText.ToUpper() == "NID_ID" || heaerText.ToUpper() == "NAME")
                    {
                        _disableColumnIndex.Add(i);
                    }
                }

                foreach (DataGridViewRow selectedRow in dgvDams.Rows)
                {
                    for (int i = 0; i < dgvDams.ColumnCount; i++)
                    {
                        if (_disableColumnIndex.Contains(i))
                        {
                            selectedRow.Cells[i].Style.BackColor = System.Drawing.Color.LightGray;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The caught exception is passed as the sender of the status event.
                ProcessStatusEvent(ex, new ProcessStatusEventArgs("Study Window", ProcessStatus.Failed, ex.Message));
            }
        }
        #endregion

        #region Context Menu Event handlers
        private void uxDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = MessageBox.Show("Deleting of the dam point will delete all digital data associated with this dam.  Are you sure?",
                                                       "BRAROTRA GeoDamBreach Warning",
                                                       MessageBoxButtons.OKCancel);

                // Only OK deletes; Cancel or closing the message box leaves everything unchanged.
                if (result == DialogResult.OK)
                {
                    DeleteSelectedRow();
                }
            }
            catch (Exception ex)
            {
                ProcessStatusEvent(ex, new ProcessStatusEventArgs("Study Window", ProcessStatus.Failed, ex.Message));
            }
        }
        //------------------------------------------------------------
        private void uxLoadDamProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raises the plain click event first, then the event that carries a Started status.
            LoadDamProjectClick(sender, e);
            LoadDamProjectEvent(sender, new ProcessStatusEventArgs("LoadDamProject", ProcessStatus.Started, "Clicked"));
        }
        #endregion

        #region Event handlers
        private void dgvDams_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            RowSelected(sender, e);
        }
        //-------------------------------------------------------------
        private void dgvDams_CellMouseClick(object sender, DataGridViewCellEventArgs e)
        {
            RowUnselected(sender, e);
            UpdateCells();
        }
        //-------------------------------------------------------------
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs each time the menu opens, so the Load item is enabled only while a whole row is
            // selected.
            uxLoadDamProjectToolStripMenuItem.Enabled = SelectedStudy() != null;
        }
        //-------------------------------------------------------------
        private void dgvDams_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChangedEvent(sender, e);
        }
        #endregion

        #region Helper functions
        public void DeleteSelectedRow()
        {
            // With no selected row the method returns silently and shows no message.
            if (dgvDams.SelectedRows.Count == 1)
            {
                IProgressModel progDia = null;
                string deletedPath = string.Empty;

                try
                {
                    DataGridViewRow selectedRow = dgvDams.SelectedRows[0];
                    // The progress dialog is parented to this window's handle and is disposed on
                    // both the success path and the error path.
                    progDia = new ProgressModel(Handle.ToInt32(), "Deleting selected project", 1, 1, 1, false,
                                          ESRI.ArcGIS.Framework.esriProgressAnimationTypes.esriProgressProcessing);

                    progDia.ShowProgressBar("It may take a few minutes...", "");

                    //Get the name of the selected folder
                    string cellValue = selectedRow.Cells["NID_ID"].Value.ToString();
                    // The project folder is named after the row's NID_ID. For example, NID_ID
                    // "A12" under study folder C:\Study gives C:\Study\A12.
                    deletedPath = Path.Combine(StudyManager.CurrentStudy.StudyFolderPath, cellValue);

                    //Force to delete the selected folder
                    int maxRetry = 10;
                    int retryCount = 0;
                    // Tries up to 10 recursive deletes and ignores each failure. If the folder
                    // still exists after 10 attempts, the row and its features are removed anyway.
                    while (Directory.Exists(deletedPath) && retryCount < maxRetry)
                    {
                        try
                        {
                            retryCount++;
                            Directory.Delete(deletedPath, true);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    //Delete the selected row
                    int deletedRowID = Convert.ToInt32(selectedRow.Cells["ObjectID"].Value);
                    ((DataRowView)selectedRow.DataBoundItem).Row.Delete();
                    // Pushes the edit through the grid. AcceptChanges then commits the deletion,
                    // so the row leaves the table instead of staying marked Deleted.
                    dgvDams.Update();
                    _studyDataTable.AcceptChanges();
                    _studyDataTable = (dgvDams.DataSource as DataTable);

                    //Remove all digital data of the dam project from current geodatabase
                    IList<int> deletedRow = new List<int>();
                    // The ObjectID was read before Row.Delete because a deleted DataRow's current
                    // values can no longer be read.
                    deletedRow.Add(deletedRowID);
                    // Removes the geodatabase features whose IDs are in the list, which here holds
                    // only the deleted row's ObjectID.
                    StudyManager.CurrentStudy.DatabaseService.DeleteDamPointFeatures(deletedRow);

                    progDia.Dispose();
                }
                catch (Exception ex)
                {
                    progDia.Dispose();
                    ProcessStatusEvent(ex, new ProcessStatusEventArgs("Study Window", ProcessStatus.Failed, ex.Message));
                    return;
                }

                // Reached only when no exception occurred; the error path has already returned.
                MessageBox.Show(deletedPath + " deleted", "BRAROTRA GeoDamBreach");
            }
        }
        //-------------------------------------------------------------
        private void UpdateCells()
        {
            // Reapplies the grey shading to the recorded columns in every row.
            foreach (DataGridViewRow selectedRow in dgvDams.Rows)
            {
                for (int i = 0; i < dgvDams.ColumnCount; i++)
                {
                    if (_disableColumnIndex.Contains(i))
                    {
                        selectedRow.Cells[i].Style.BackColor = System.Drawing.Color.LightGray;
                    }
                }
            }
        }
        //-------------------------------------------------------------
        private void StudyWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form instance and its bound data alive, so a later
            // Show brings it back unchanged.
            this.Hide();
            e.Cancel = true;
        }
        #endregion
    }
}
