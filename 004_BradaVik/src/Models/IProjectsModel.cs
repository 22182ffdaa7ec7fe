/*
 * Keyed collection of projects by name, with an existence check, an add method and a settable
 * current project.
 */
using System;

namespace BradaVik.Models
{
    public interface IProjectsModel : IDisposable
    {
        IProjectModel this[string projectName] { get; set; }
        bool ProjectExists(string projectName);
        void AddProject(string studyName, IProjectModel damBreachStudy);
        IProjectModel CurrentProject { get; set; }
    }
}
