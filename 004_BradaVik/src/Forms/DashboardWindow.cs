using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BradaVik.Events;
using BradaVik.Models;

namespace BradaVik.Forms
{
    public partial class DashboardWindow : Form
    {
        #region Class members
        private StudyWindow _studyWindow;
        #endregion

        #region Constructors
        public DashboardWindow()
        {
            InitializeComponent();

            _studyWindow = new StudyWindow();
            _studyWindow.MdiParent = this;
            _studyWindow.RowSelected += new EventHandler(OnStudyWindowRowSelected);
            _studyWindow.RowUnselected += new EventHandler(OnStudyWindowRowUnselected);
            _studyWindow.CellValueChangedEvent += new EventHandler(OnStudyWindowCellValueChanged);
            _studyWindow.ProcessStatusEvent += new ProcessStatusEventDelegate(OnProcessStatus);
            _studyWindow.LoadDamProjectClick += new EventHandler(OnStudyWindowRowSelected);
            _studyWindow.LoadDamProjectEvent += new LoadDamProjectEventDelegate(OnStudyWindowLoadDamProject);
        }
        #endregion

        #region Properties
        public StudyWindow StudyWindow
        {
            get { return _studyWindow; }
        }
        #endregion

        #region Business logic
        public void CreateStudy(string studyFolderPath)
        {
            string damBreachDbPath = Path.Combine(studyFolderPath, DamBreachDataService.DamBreachGdbName);
            if (Directory.Exists(damBreachDbPath))
            {
                throw new Exception(studyFolderPath + " already holds a study.");
            }
            Directory.CreateDirectory(studyFolderPath);

            DamBreachDataService dbService = new DamBreachDataService();
            if (!dbService.CreateDatabase(damBreachDbPath, ArcMap.Document.FocusMap.SpatialReference))
            {
                throw new Exception("The study database could not be created from " + dbService.damBreachDatabaseTemplatePath);
            }
            LoadStudy(studyFolderPath, dbService);
        }

        public void OpenStudy(string studyFolderPath)
        {
            DamBreachDataService dbService = new DamBreachDataService();
            dbService.Connect(Path.Combine(studyFolderPath, DamBreachDataService.DamBreachGdbName));
            LoadStudy(studyFolderPath, dbService);
        }

        private void LoadStudy(string studyFolderPath, DamBreachDataService dbService)
        {
            DataTable damPointDataTable = dbService.CreateDamPointDataTable();

            StudyModel study = new StudyModel(studyFolderPath, dbService);
            study.AddProjects(false);
            StudyManager.AddStudy(study.StudyName, study);

            _studyWindow.OpenDBFTableinDataGridView(damPointDataTable);
            _studyWindow.IsStudyLoaded = true;
            _studyWindow.Text = "Study " + study.StudyName + ": List of Dam Projects";
            _studyWindow.Show();
            _studyWindow.BringToFront();

            uxStudyStatusLabel.Text = "Study: " + study.StudyName + " (" + study.StudyFolderPath + ")";
            RefreshWorkflowStatus();
            StudyManager.LogService.Log("study loaded:" + study.StudyFolderPath);
        }
        #endregion

        #region Menu event handlers
        private void uxNewStudyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = "New Study";
                dialog.Filter = "Dam break study (*.dbk)|*.dbk";
                dialog.OverwritePrompt = false;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    CreateStudy(dialog.FileName);
                }
                catch (Exception ex)
                {
                    OnProcessStatus(ex, new ProcessStatusEventArgs("New Study", ProcessStatus.Failed, ex.Message));
                }
            }
        }

        private void uxOpenStudyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "Select the study folder";
                dialog.ShowNewFolderButton = false;
                dialog.SelectedPath = StudyManager.CurrentStudy != null ? StudyManager.CurrentStudy.StudyFolderPath : Environment.CurrentDirectory;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    OpenStudy(dialog.SelectedPath);
                }
                catch (Exception ex)
                {
                    OnProcessStatus(ex, new ProcessStatusEventArgs("Open Study", ProcessStatus.Failed, ex.Message));
                }
            }
        }

        private void uxStudyWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_studyWindow.IsStudyLoaded)
            {
                _studyWindow.Show();
                _studyWindow.BringToFront();
            }
        }
        #endregion

        #region Event handlers
        private void OnStudyWindowRowSelected(object sender, EventArgs e)
        {
            DataGridViewRow selectedRow = _studyWindow.SelectedStudy();
            if (selectedRow != null)
            {
                uxProcessStatusLabel.Text = "Dam: " + selectedRow.Cells["NID_ID"].Value + " " + selectedRow.Cells["NAME"].Value;
            }
        }

        private void OnStudyWindowRowUnselected(object sender, EventArgs e)
        {
            uxProcessStatusLabel.Text = string.Empty;
        }

        private void OnStudyWindowCellValueChanged(object sender, EventArgs e)
        {
            DataGridViewCellEventArgs cellEventArgs = (DataGridViewCellEventArgs)e;
            if (cellEventArgs.RowIndex < 0 || StudyManager.CurrentStudy == null)
            {
                return;
            }
            try
            {
                DataGridView dgvDams = (DataGridView)sender;
                DataRowView rowView = (DataRowView)dgvDams.Rows[cellEventArgs.RowIndex].DataBoundItem;
                DataTable damPointDataTable = _studyWindow.StudyDataTable;
                StudyManager.CurrentStudy.DatabaseService.UpdateDamPointFeatureClass(damPointDataTable,
                    damPointDataTable.Rows.IndexOf(rowView.Row),
                    damPointDataTable.Columns.IndexOf(dgvDams.Columns[cellEventArgs.ColumnIndex].DataPropertyName));
            }
            catch (Exception ex)
            {
                OnProcessStatus(ex, new ProcessStatusEventArgs("Update dam", ProcessStatus.Failed, ex.Message));
            }
        }

        private void OnProcessStatus(object o, ProcessStatusEventArgs args)
        {
            uxProcessStatusLabel.Text = args.ProcessName + ": " + args.ProcessStatus + " " + args.ProcessMessage;
            if (args.ProcessStatus == ProcessStatus.Failed)
            {
                if (o is Exception)
                {
                    StudyManager.LogException((Exception)o);
                }
                MessageBox.Show(args.ProcessMessage, "BRAROTRA GeoDamBreach - " + args.ProcessName);
            }
            RefreshWorkflowStatus();
        }

        private void DashboardWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // the study window hides itself instead of closing; it must not keep the dashboard open
            e.Cancel = false;
        }
        #endregion
    }
}
