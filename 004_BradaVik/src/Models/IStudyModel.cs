/*
 * Disposable study model contract: it exposes projects, a data service, a folder path, a name and
 * dam points, and adds projects, optionally creating missing folders.
 */
using System;

namespace BradaVik.Models
{
    public interface IStudyModel : IDisposable
    {
        IProjectsModel Projects { get; set; }

        DamBreachDataService DatabaseService { get; set; }

        string StudyFolderPath { get; set; }

        string StudyName { get; }

        IDamPointsModel DamPointsModel { get; }

        void AddProjects(bool createFoldersIfNotExist);
    }
}
