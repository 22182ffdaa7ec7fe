/*
 * Releases a COM object at once with FinalReleaseComObject, then waits for pending finalizers.
 * Null input returns immediately.
 */
using System.Runtime.InteropServices;

namespace BradaVik.Helpers
{
    public static class MemoryHelper
    {
        public static void ReleaseMemoryImmediately(object pointer)
        {
            if (pointer == null)
                return;

            // Plain .NET objects are not released, but they still reach the finalizer wait.
            if (Marshal.IsComObject(pointer))
            {
                Marshal.FinalReleaseComObject(pointer);
            }
            System.GC.WaitForPendingFinalizers();
        }
    }
}
