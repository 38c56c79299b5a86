using System;

namespace ProductNote.Business_Logic
{
    /// <summary>
    /// Receives the data file that a second start of the program hands to the running one.
    /// </summary>
    public static class Connector
    {
        public static void StartConnector(BigForm bigForm)
        {
            throw new NotImplementedException(); // [start]
        }
    }
}
