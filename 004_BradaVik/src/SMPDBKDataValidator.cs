/*
 * Checks the cross sections of an SMPDBK input model and, when asked to, repairs them in place.
 * One check makes minimum bed elevations fall from each section to the next in distance order. The
 * other clamps negative simplified active widths to zero.
 */
using System;
using System.Collections;

namespace BradaVik
{
    class SMPDBKDataValidator
    {
        /// <summary>
        /// Walks neighbouring pairs in the order returned by the distance sort. Whenever a
        /// section's minimum elevation is not strictly above the next one's, and correctError is
        /// true, the next section is lowered to 0.01 below the current one. Because the loop then
        /// compares that lowered section with its own successor, a fix can cascade. For example,
        /// minimums 100, 100, 100 become 100, 99.99, 99.98. When correctError is false, nothing is
        /// changed.
        /// </summary>
        public static void CheckCrossSectionCollectionMonotonicDecrease(bool correctError, SMPDBKInputModel ModelInput)
        {
            ArrayList XSCollection = ModelInput.XSCollection;
            XSCollection = CrossSectionProcessor.sortXSCollectionBasedOnDistanceFromDamBreakPoint(XSCollection);

            for (int i = 0; i < XSCollection.Count - 1; i++)
            {
                CrossSectionModel CurrentXS = (CrossSectionModel)XSCollection[i];
                CrossSectionModel NextXS = (CrossSectionModel)XSCollection[i + 1];

                if (CurrentXS.MinimumElevation() <= NextXS.MinimumElevation())
                {
                    if (correctError)
                    {
                        double XSCorrectedMinimumElevation = Convert.ToDouble(CurrentXS.MinimumElevation()) - 0.01;
                        NextXS.ChangeMinElevation(XSCorrectedMinimumElevation);
                    }
                }
            }
        }

        /// <summary>
        /// Checks every width of every section in the model's own order, and overwrites only the
        /// negative ones with 0.0 when correctError is true.
        /// </summary>
        public static void CheckTheNegativeSimplifiedXSWidth(bool correctError, SMPDBKInputModel ModelInput)
        {
            ArrayList XSCollection = ModelInput.XSCollection;
            for (int i = 0; i < XSCollection.Count; i++)
            {
                CrossSectionModel CurrentXS = (CrossSectionModel)XSCollection[i];
                for (int j = 0; j < CurrentXS.SimplifiedActiveWidthCollection.Count; j++)
                {
                    if (Convert.ToDouble(CurrentXS.SimplifiedActiveWidthCollection[j]) < 0)
                    {
                        if (correctError)
                        {
                            CurrentXS.SimplifiedActiveWidthCollection[j] = 0.0;
                        }
                    }
                }
            }
        }
    }
}
