using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.Common
{
    public class PerfCounterUtils
    {
        /// <summary>
        /// Builds a single-instance category holding just this one counter and returns a writable
        /// instance of it. The caller owns the returned counter and must dispose it.
        /// </summary>
        public static System.Diagnostics.PerformanceCounter CreateSimpleCounter(string counterName, string counterHelpMsg, System.Diagnostics.PerformanceCounterType counterType, string categoryName, string categoryHelpMsg)
        {
            System.Diagnostics.CounterCreationDataCollection counterDataCollection = new System.Diagnostics.CounterCreationDataCollection();
            // Add the counter.
            System.Diagnostics.CounterCreationData autodeskFilecountCounter = new System.Diagnostics.CounterCreationData(
                                                                                        counterName,
                                                                                        counterHelpMsg,
                                                                                        counterType);

            counterDataCollection.Add(autodeskFilecountCounter);

            // Watch for existing category and delete, since CreateCategory will not overwrite
            if (System.Diagnostics.PerformanceCounterCategory.Exists(categoryName))
            {
                // Create does not overwrite, so an existing category is deleted first. That also
                // removes any other counters it held.
                System.Diagnostics.PerformanceCounterCategory.Delete(categoryName);
            }
            // Create the custom category with our custom counters.
            System.Diagnostics.PerformanceCounterCategory autodeskCounters = System.Diagnostics.PerformanceCounterCategory.Create(categoryName,
            categoryHelpMsg,
            System.Diagnostics.PerformanceCounterCategoryType.SingleInstance,
            counterDataCollection);
            // Create a performance counter instance.
            // This instance is a regular .NET instance so it needs to be explicitly closed when it goes out of scope.

            System.Diagnostics.PerformanceCounter counter = new System.Diagnostics.PerformanceCounter(categoryName, counterName, false);
            // Starts from zero, since the counter was opened writable (readOnly false).
            counter.RawValue = 0;
            return counter;
        }
    }
}
