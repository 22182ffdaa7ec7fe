/*
 * Holds process-wide state as static members. This covers a name-keyed registry of studies with a
 * current study, settable tool and template paths, and the flags for an added dam point. It also
 * provides helpers that create and delete folders under the system temp path, plus a log service
 * and a graphics layer service that are built on first access. Every registry method creates the
 * dictionary if it is still null, so no setup call is needed first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ESRI.ArcGIS.Framework;
using BradaVik.Models;
using BradaVik.Services;

namespace BradaVik
{
    internal class Simple2DPointModel
    {
        public double x;
        public double y;
    }

    public static class StudyManager
    {
        public const string TemporaryFolderPreFix = "T";
        public const string MainTemporaryFolderName = "GeoDamBreach";

        private static IDictionary<string, IStudyModel> _studies;
        private static IStudyModel _currentStudy;
        private static string _addedProjectName;
        private static string _addedNIDID;
        private static bool _newApproach;
        private static bool _isStudyLoaded;
        private static ILogService _logService;

        private static string _assemblyPath;
        private static string _resourcesPath;
        private static string _eapMappingToolPath;
        private static string _eapDevelopmentToolPath;
        private static string _eapMappingXmlPath;
        private static string _eapDevelopmentXmlTemplatePath;
        private static string _preferenceXmlTemplatePath;

        public static string EAPMappingXmlPath
        {
            get { return _eapMappingXmlPath; }
            set { _eapMappingXmlPath = value; }
        }

        public static string EAPDevelopmentXmlTemplatePath
        {
            get { return _eapDevelopmentXmlTemplatePath; }
            set { _eapDevelopmentXmlTemplatePath = value; }
        }

        public static string EAPDevelopmentToolPath
        {
            get { return _eapDevelopmentToolPath; }
            set { _eapDevelopmentToolPath = value; }
        }

        public static string EAPMappingToolPath
        {
            get { return _eapMappingToolPath; }
            set { _eapMappingToolPath = value; }
        }

        public static string PreferenceXmlTemplatePath
        {
            get { return _preferenceXmlTemplatePath; }
            set { _preferenceXmlTemplatePath = value; }
        }

        public static string ResourcesPath
        {
            get { return _resourcesPath; }
            set { _resourcesPath = value; }
        }

        public static string AssemblyPath
        {
            get { return _assemblyPath; }
            set { _assemblyPath = value; }
        }

        /// <summary>
        /// Names the folder "T" plus the month, day, 12-hour-clock hour, minute and second. For
        /// example, both 3:05:07 AM and 3:05:07 PM on 9 March give "T0309030507". Calls that land
        /// on the same name reuse the existing folder.
        /// </summary>
        public static string GetTemporaryOutputPath()
        {
            return GetTemporaryOutputPath(TemporaryFolderPreFix + DateTime.Now.ToString("MMddhhmmss"));
        }

        public static string GetTemporaryOutputPath(string subFolderName)
        {
            string temporaryPath;
            
            // Only the main folder and the subfolder are created. The system temp path is assumed
            // to exist.
            string windowsTemporatyPath = Path.GetTempPath();

            temporaryPath = Path.Combine(windowsTemporatyPath, MainTemporaryFolderName);

            if (!Directory.Exists(temporaryPath))
            {
                Directory.CreateDirectory(temporaryPath);
            }

            temporaryPath = Path.Combine(temporaryPath, subFolderName);
            if (!Directory.Exists(temporaryPath))
            {
                Directory.CreateDirectory(temporaryPath);
            }

            return temporaryPath;
        }

        public static string GetGeoDamBreachMainTemporaryPath()
        {
            string temporaryPath;

            string windowsTemporatyPath = Path.GetTempPath();
            if (!Directory.Exists(windowsTemporatyPath))
            {
                Directory.CreateDirectory(windowsTemporatyPath);
            }

            temporaryPath = Path.Combine(windowsTemporatyPath, MainTemporaryFolderName);

            if (!Directory.Exists(temporaryPath))
            {
                Directory.CreateDirectory(temporaryPath);
            }

            return temporaryPath;
        }

        /// <summary>
        /// Deletes recursively. Any error, such as a file still in use, is swallowed and the folder
        /// may remain.
        /// </summary>
        public static void DeleteMainTemporaryFolder()
        {
            string temporaryPath = Path.Combine(Path.GetTempPath(), MainTemporaryFolderName);
            if (Directory.Exists(temporaryPath))
            {
                try
                {
                    Directory.Delete(temporaryPath, true);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// temporaryPath must exist, because GetFiles runs before the existence check. GetFiles
        /// returns full paths, so Path.Combine returns the file path unchanged. The final Delete is
        /// not recursive, so a folder that still holds subfolders or locked files stays, and the
        /// error is swallowed.
        /// </summary>
        public static void DeleteTemporaryFolder(string temporaryPath)
        {
            foreach (var file in Directory.GetFiles(temporaryPath))
            {
                try
                {
                    File.Delete(Path.Combine(temporaryPath, file));
                }
                catch (Exception)
                {
                }
            }
            if (Directory.Exists(temporaryPath))
            {
                try
                {
                    Directory.Delete(temporaryPath);
                }
                catch (Exception)
                {
                }
            }
        }

        public static ILogService LogService
        {
            get
            {
                if (_logService == null)
                {
                    // The log file sits in the main temp folder and carries the same timestamp
                    // format as the temporary folders. It is fixed for the rest of the process
                    // once created.
                    _logService = new FileLogService(Path.Combine(StudyManager.GetGeoDamBreachMainTemporaryPath(), "log" + DateTime.Now.ToString("MMddhhmmss") + ".log"));
                }
                return _logService;
            }
        }

        public static void LogException(Exception ex)
        {
            StudyManager.LogService.Log(ex.Message);
            // The stack trace is wrapped in brace marker lines without timestamps, so it stands
            // apart from the timed message line.
            if (ex.StackTrace != "")
            {
                StudyManager.LogService.LogWithoutTime("{{{{{{");
                StudyManager.LogService.LogWithoutTime(ex.StackTrace);
                StudyManager.LogService.LogWithoutTime("}}}}}}");
            }
        }

        private static IGraphicsLayerService _graphicsLayerService;

        public static IGraphicsLayerService GraphicsLayerService
        {
            get
            {
                if (_graphicsLayerService == null)
                {
                    // Bound to the map that has focus on the first access only.
                    _graphicsLayerService = new GraphicsLayerService(ArcMap.Document.FocusMap);
                }
                // Runs on every access, so callers always get the layer named after the main
                // temporary folder, even if another caller switched layers.
                _graphicsLayerService.SetCurrentLayer(MainTemporaryFolderName);
                return _graphicsLayerService;
            }
        }

        public static bool StudyExists(string studyName)
        {
            var returnValue = false;
            if (_studies == null)
            {
                _studies = new Dictionary<string, IStudyModel>();
            }

            returnValue = _studies.ContainsKey(studyName);
            return returnValue;
        }

        public static bool IsStudyLoaded
        {
            get
            {
                return _isStudyLoaded;
            }
            set { _isStudyLoaded = value; }
        }

        /// <summary>
        /// An existing entry with the same name is replaced. Either way, the study becomes current
        /// and IsStudyLoaded is set to true.
        /// </summary>
        public static void AddStudy(string studyName, IStudyModel damBreachStudy)
        {
            if (_studies == null)
            {
                _studies = new Dictionary<string, IStudyModel>();
            }
            if (!_studies.ContainsKey(studyName))
            {
                _studies.Add(studyName, damBreachStudy);
            }
            else
            {
                _studies[studyName] = damBreachStudy;
            }

            _currentStudy = damBreachStudy;
            _isStudyLoaded = true;
        }

        /// <summary>
        /// Also makes the result current, so asking for an unknown name clears the current study to
        /// null.
        /// </summary>
        public static IStudyModel Studies(string studyName)
        {
            IStudyModel damBreachStudy = null;

            if (_studies == null)
            {
                _studies = new Dictionary<string, IStudyModel>();
            }
            if (_studies.ContainsKey(studyName))
            {
                damBreachStudy = _studies[studyName];
            }

            _currentStudy = damBreachStudy;
            return damBreachStudy;
        }

        public static IStudyModel CurrentStudy
        {
            get
            {
                return _currentStudy;
            }
            set
            {
                if (_studies == null)
                {
                    _studies = new Dictionary<string, IStudyModel>();
                }
                // The new value is registered only when a study is already current. The first
                // assignment after startup, or after a null, does not enter the registry. When it
                // is registered under a new name, AddStudy also sets IsStudyLoaded.
                if (_currentStudy != null && value != null)
                {
                    if (_studies.ContainsKey(value.StudyName))
                    {
                        _studies[value.StudyName] = value;
                    }
                    else
                    {
                        AddStudy(value.StudyName, value);
                    }
                }
                _currentStudy = value;
            }
        }

        public static string AddedDamPointProjectNIDID 
        {
            get
            {
                return _addedNIDID;
            }
            set { _addedNIDID = value; }
        }

        public static string AddedDamPointProjectName
        {
            get
            {
                return _addedProjectName;
            }
            set
            {
                _addedProjectName = value;
            }
        }

        public static bool IsNewApproach
        {
            get { return _newApproach; }
            set { _newApproach = value; }
        }
    }
}
