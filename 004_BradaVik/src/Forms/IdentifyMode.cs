/*
 * Numbers the four identify modes from 1, so default(IdentifyMode) is 0 and matches no member.
 * Also declares delegates for project-load and method-change events.
 */
namespace BradaVik.Forms
{
    public enum IdentifyMode
    {
        SeverityUnderstoodDay = 1,
        SeverityUnderstoodNight = 2,
        SeverityCategoryHigh = 3,
        SeverityCategoryLow = 4,
    }

    public delegate void LoadDamProjectEventDelegate(object o, BradaVik.Events.ProcessStatusEventArgs args);

    public delegate void LossOfLifeMethodChangedEventDelegate(object o, BradaVik.Events.LOLMethodChangedEventArgs args);
}
