using System;
using System.IO;

namespace ProductNote.Business_Logic
{
    /// <summary>
    /// Класс для ведения и записи в оперативный лог-файл действий программы.
    /// </summary>
    public static class Loger
    {
        // Блокировка для предотвращения одновременного вызова записи в файл логирования
        private static object lockObj = new object();

        private static StreamWriter writer;

        private static string file = "log.txt";

        public static void WriteLine(string line)
        {
            if (!Variables.Logging) return;

            if (writer == null)
            {
                // Created on the first logged call. This constructor overwrites any existing
                // log.txt, so each run starts a fresh file.
                writer = new StreamWriter(file);
            }

            lock (lockObj)
            {
                DateTime currentDTime = DateTime.Now;
                string time = currentDTime.ToString();
                string format = "Time:{0}; Operation:{1};";

                writer.WriteLine(string.Format(format, time, line));
                // Flushing after every line keeps the file current even if the writer is never
                // closed.
                writer.Flush();
            }
        }
    }
}
