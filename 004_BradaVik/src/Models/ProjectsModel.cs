using System;
using System.Collections.Generic;

namespace BradaVik.Models
{
    public class ProjectsModel : IProjectsModel
    {
        private IDictionary<string, IProjectModel> _projects;
        private IProjectModel _currentProject;
        private bool disposed = false;

        public ProjectsModel()
        {
            _projects = new Dictionary<string, IProjectModel>();
        }

        #region IProjectsModel Members

        public IProjectModel this[string projectName]
        {
            get
            {
                IProjectModel projectModel = null;
                if (_projects.ContainsKey(projectName))
                {
                    projectModel = _projects[projectName];
                }
                return projectModel;
            }
            set { _projects[projectName] = value; }
        }

        public bool ProjectExists(string projectName)
        {
            return _projects.ContainsKey(projectName);
        }

        public void AddProject(string studyName, IProjectModel damBreachStudy)
        {
            if (!_projects.ContainsKey(studyName))
            {
                _projects.Add(studyName, damBreachStudy);
            }
            else
            {
                _projects[studyName] = damBreachStudy;
            }
        }

        public IProjectModel CurrentProject
        {
            get { return _currentProject; }
            set { _currentProject = value; }
        }

        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    foreach (IProjectModel projectModel in _projects.Values)
                    {
                        if (projectModel != null) { projectModel.Dispose(); }
                    }
                    _projects.Clear();
                    _currentProject = null;
                }
                disposed = true;
            }
        }
        #endregion
    }
}
