/*
 * Wraps an ArcObjects progress dialog so callers can show and advance a stepped progress bar. The
 * constructor builds a cancel tracker, creates the dialog through a factory tied to a window
 * handle, sets its range and step, and shows it at once. Each ShowProgressBar call then moves the
 * bar and updates its text. Dispose passes all four objects to MemoryHelper, and the finalizer
 * calls it too.
 */
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.esriSystem;
using BradaVik.Helpers;

namespace BradaVik.Models
{
    public class ProgressModel : IProgressModel
    {
        #region Class members

        private IProgressDialogFactory _progressDiaglogFac;
        private IProgressDialog2 _progDia2;
        private IStepProgressor _stepP;
        private ITrackCancel _trackCancel;

        #endregion

        #region Constructor
        /// <summary>
        /// Finializer
        /// </summary>
        ~ProgressModel()
        {
            Dispose();
        }

        //=========================================================================================
        public ProgressModel(int windowHandler, string dialogTitle, int minRange, int maxRange, int stepValue, bool cancelEnable, esriProgressAnimationTypes animationType)
        {
            _trackCancel = new CancelTrackerClass();
            _progressDiaglogFac = new ProgressDialogFactoryClass();

            // Passing _trackCancel links the tracker to this dialog. If the result is not an
            // IProgressDialog2, the "as" cast yields null.
            _progDia2 = _progressDiaglogFac.Create(_trackCancel, windowHandler) as IProgressDialog2;
            _progDia2.CancelEnabled = cancelEnable;
            _progDia2.Title = dialogTitle;

            // The same dialog object also serves as the step progressor, so the range and position
            // below apply to that dialog.
            _stepP = _progDia2 as IStepProgressor;
            _stepP.StepValue = stepValue;
            _stepP.MinRange = minRange;
            _stepP.MaxRange = maxRange;
            _stepP.Position = minRange;

            _progDia2.Animation = animationType;
            _progDia2.ShowDialog();
        }
        #endregion

        #region Events handlers
        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Step the progress dialog and update the message
        /// </summary>
        public void ShowProgressBar(string dialogDiscription, string stepMessage)
        {
            _progDia2.Description = dialogDiscription;
            // Position++ adds exactly one whatever StepValue is. For example, with a range of 0 to
            // 10, ten calls fill the bar.
            _stepP.Position++;
            _stepP.Message = stepMessage;
            _stepP.Show();
        }
        #endregion

        #region 
        //-----------------------------------------------------------------------------------------
        public void Dispose()
        {
            MemoryHelper.ReleaseMemoryImmediately(_progressDiaglogFac);
            MemoryHelper.ReleaseMemoryImmediately(_progDia2);
            MemoryHelper.ReleaseMemoryImmediately(_stepP);
            MemoryHelper.ReleaseMemoryImmediately(_trackCancel);
        }
        #endregion
    }
}
