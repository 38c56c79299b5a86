namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Helpers of WeakReferenceCache.
    /// </summary>
    internal static class ADP
    {
        /// <summary>
        /// Whether the reference exists and its object has not been collected.
        /// </summary>
        internal static bool IsAlive(WeakReference reference)
        {
            return reference != null && reference.IsAlive;
        }
    }
}
