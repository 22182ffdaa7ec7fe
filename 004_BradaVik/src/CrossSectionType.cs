/*
 * Classifies cross sections relative to a structure and declares a delegate for loss-of-life
 * process status events.
 */
namespace BradaVik
{
    public enum CrossSectionType
    {
        Regular = 0,
        StructureDownstream = 1,
        StructureUpstream = 2,
    }

    public delegate void LossOfLifeProcessStatusEventDelegate(object o, BradaVik.Events.ProcessStatusEventArgs args);
}
