using System;

namespace ProductNote
{
    /// <summary>
    /// Trims the program's memory now and then.
    /// </summary>
    public static class CompressorDynamicMemory
    {
        public static void Start()
        {
            throw new NotImplementedException(); // [start]
        }
    }

    /// <summary>
    /// Verifies the program's own libraries.
    /// </summary>
    public static class VarificationDLL
    {
        public static void Varification()
        {
            throw new NotImplementedException(); // [start]
        }
    }
}
