/*
 * Stores a rating curve as two lists, discharge and depth, and converts between them by linear
 * interpolation. The constructor sorts both lists ascending in place, and the lookup methods rely
 * on that order to find the two neighbouring entries around a value. A value that matches no entry
 * and lies outside the table yields -9999.
 */
using System;
using System.Collections;

namespace BradaVik
{
    internal class RatingCurveDataModel
    {
        private ArrayList Q_;
        private ArrayList D_;

        public RatingCurveDataModel(ArrayList DischargeArray, ArrayList DepthArray)
        {
            // The caller's lists are kept by reference, so the sort below reorders them for the
            // caller as well.
            Q_ = DischargeArray;
            D_ = DepthArray;
            Q_.Sort();
            D_.Sort();
        }

        public double GetMaximumFlow()
        {
            // With the list sorted ascending, the last entry is the largest discharge.
            return (double)Q_[Q_.Count - 1];
        }

        public double FindDepthGivenFlow(double Q)
        {
            double value = -9999;
            for (int i = 0; i < Q_.Count; i++)
            {
                // An exact match returns the depth at the first matching index.
                if (((double)Q_[i]) == Q)
                {
                    value = (double)D_[i];
                    break;
                }
                else if (i < Q_.Count - 1)
                {
                    //We want to search the tabular data for the two values that bookend the 
                    //value in question.
                    if (((double)Q_[i]) < Q && ((double)Q_[i + 1]) > Q)
                    {
                        double low_Q_ = (double)Q_[i];
                        double high_Q_ = (double)Q_[i + 1];
                        double low_D_ = (double)D_[i];
                        double high_D_ = (double)D_[i + 1];
                        //Prevent divisions by zero.
                        if (low_Q_ == high_Q_)
                        {
                            break;
                        }
                        // Straight-line interpolation, e.g. Q_ [10, 20], D_ [1, 3], Q = 15: 1 + (3
                        // - 1) / (20 - 10) * (15 - 10) = 2.
                        value = low_D_ + ((high_D_ - low_D_) / (high_Q_ - low_Q_) * (Q - low_Q_));
                        break;
                    }
                }
            }
            return value;
        }
        public double FindFlowGivenDepth(double depth)
        {
            double value = -9999;
            for (int i = 0; i < D_.Count; i++)
            {
                if (((double)D_[i]) == depth)
                {
                    value = (double)Q_[i];
                    break;
                }
                else if (i < D_.Count - 1)
                {
                    //We want to search the tabular data for the two values that bookend the 
                    //value in question.
                    if (((double)D_[i]) < depth && ((double)D_[i + 1]) > depth)
                    {
                        double low_Q_ = (double)Q_[i];
                        double high_Q_ = (double)Q_[i + 1];
                        double low_D_ = (double)D_[i];
                        double high_D_ = (double)D_[i + 1];

                        //to prevent division by zero
                        if (low_D_ == high_D_)
                        {
                            break;
                        }
                        // Same interpolation with the roles swapped; with the same table, depth 2
                        // gives 10 + 10 / 2 * 1 = 15.
                        value = low_Q_ + ((high_Q_ - low_Q_) / (high_D_ - low_D_) * (depth - low_D_));
                        break;
                    }
                }
            }
            return value;
        }
    }
}
