/*
 * Represents one study folder. It derives the study name from the path and opens the dam point
 * feature class through the data service. From that feature class's NID ID and name pairs it
 * builds one project per dam into the projects collection. The constructor needs the service's
 * workspace to load dam points, and AddProjects reopens the feature class on each call. Disposing
 * the study also disposes the data service it was given and the projects collection.
 */
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.Geodatabase;

using BradaVik.Helpers;
using EAP.Mapping;


namespace BradaVik.Models
{
    public class StudyModel : IStudyModel, IDisposable
    {
        private string _studyName;
        private string _studyFolderPath;
        private string _countyWideRiskMapFolderName;
        private string _countyWideRiskMapFolderPath;

        private bool disposed = false;
        private DamBreachDataService _dbService;
        private IProjectsModel _projects;

        IStudyModel _study;

        IDamPointsModel _studyDamPoints;

        public StudyModel(string studyFullPath, DamBreachDataService dbService)
        {
            _projects = new ProjectsModel();
            _dbService = dbService;
            _studyFolderPath = studyFullPath;
            // Replace removes every occurrence of .dbk in the base name, not only a trailing
            // extension.
            _studyName = PathHelper.GetBaseName(_studyFolderPath).Replace(".dbk", "");

            // When the base name comes out empty, the name is taken from the directory part of the
            // path instead, again with .dbk removed.
            if (_studyName == "")
            {
                _studyName = PathHelper.GetDirectoryName(_studyFolderPath);
                _studyName = PathHelper.GetBaseName(_studyName).Replace(".dbk", "");
            }


            // Without an open workspace, DamPointsModel stays null.
            if (_dbService.damBreachWorkspace != null)
            {
                IFeatureClass studyDamPointsFC = _dbService.OpenDamPointFeatureClass();

                _studyDamPoints = new DamPointsModel(studyDamPointsFC);
            }
            // Computed from the database path even when no workspace is open.
            _countyWideRiskMapFolderPath = PathHelper.GetDirectoryName(dbService.damBreachDatabasePath);
            _countyWideRiskMapFolderName = PathHelper.GetBaseName(_countyWideRiskMapFolderPath);
        }
        #region IStudyModel Members

        public DamBreachDataService DatabaseService
        {
            get { return _dbService; }
            set { _dbService = value; }
        }

        public IProjectsModel Projects
        {
            get { return _projects; }
            set { _projects = value; }
        }

        public string StudyFolderPath
        {
            get { return _studyFolderPath; }
            set { _studyFolderPath = value; }
        }

        public string StudyName
        {
            get { return _studyName; }
        }


        public IDamPointsModel DamPointsModel
        {
            get { return _studyDamPoints; }
        }

        #endregion

        public void AddProjects(bool createFoldersIfNotExist)
        {
            IFeatureClass studyDamPointsFC = DatabaseService.OpenDamPointFeatureClass();

            IDamPointsModel studyDamPoints = new DamPointsModel(studyDamPointsFC);
            var nidIDNames = studyDamPoints.GetNidIDAndNames();

            IProjectModel projectModel;
            foreach (KeyValuePair<string, string> nIDValue in nidIDNames)
            {
                projectModel = new ProjectModel(StudyFolderPath, nIDValue.Key, nIDValue.Value, true);
                // Folders are created before the project enters the collection, so a failure there
                // leaves the collection unchanged for that dam.
                if (createFoldersIfNotExist)
                {
                    projectModel.CreateProjectDirectories();
                }
                // Projects are keyed by NID ID, and an existing entry with the same key is
                // replaced, so repeated calls refresh entries rather than duplicate them.
                if (Projects.ProjectExists(nIDValue.Key))
                {
                    Projects[nIDValue.Key] = projectModel; 
                }
                else
                {
                    Projects.AddProject(nIDValue.Key, projectModel);
                }
            }
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            // Use SupressFinalize in case a subclass 
            // of this type implements a finalizer.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The disposed flag makes every Dispose call after the first do nothing.
            if (!disposed)
            {
                if (disposing)
                {
                    // Release disposable objects used by this instance here.
                    if (_dbService != null) { _dbService.Dispose(); }
                    if (_projects != null) { _projects.Dispose(); }
                }

                // Note disposing has been done.
                disposed = true;

            }
        }
        #endregion

    }
}
