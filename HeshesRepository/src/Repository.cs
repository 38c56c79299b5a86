/*
 * Holds one static string list shared program-wide, exposed through a getter-only property.
 */
using System.Collections.Generic;

namespace HeshesRepository
{
    public static partial class Repository
    {
        /// <summary>
        /// Starts null, so Heshes returns null until something assigns it.
        /// </summary>
        private static List<string> heshes = null; 
        public static List<string> Heshes {
            // Returns the list itself, so callers can change its contents.
            get { return heshes; }
        }
    }
}
