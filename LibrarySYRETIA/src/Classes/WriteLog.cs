/*
 * Static logger gated by IsLogging: while it is false, CreateStream and WriteText do nothing and
 * only ConsoleWriteLineAlways prints. CreateStream must run while IsLogging is true before any
 * file writes. WriteText stamps each line with local time and milliseconds and flushes it at once.
 */
using System;
using System.IO;

namespace LibrarySYRETIA.Classes
{
    public static class WriteLog
    {
        // v1.2

        static StreamWriter stream;
        //Файл создан
        public static bool IsOpenFile { get { return stream != null; } }
        public static bool IsLogging = false;
        public static void CreateStream(string path)
        {
            if(IsLogging)
            {
                if(path == "")
                    throw new Exception("CreateStream переменная path == \"\"");
                // Opening a StreamWriter on a path overwrites any existing file.
                stream?.Dispose();
                stream = new StreamWriter(path);
            }
        }

        public static void WriteText(string text)
        {
            if (IsLogging)
            {
                if (stream == null)
                    throw new Exception("WriteText Поток не создан");
                //Текущая дата и время
                DateTime time = DateTime.Now;
                // Line format: the DateTime text, a colon, three-digit milliseconds, " | ", then
                // the message.
                stream.WriteLine(time.ToString()+ ":" + time.Millisecond.ToString("000") + " | " + text);
                stream.Flush();
            }
        }

        public static void ConsoleWriteLine(string text, bool writeFile = false)
        {
            if(IsLogging)
            {
            Console.WriteLine("===>" + text);
            if (writeFile)
                if (IsOpenFile)
                    WriteText(text);
            }
        }
        public static void ConsoleWriteLineAlways(string text)
        {
            Console.WriteLine("===>" + text);
            if (IsLogging)
            {
                if (IsOpenFile)
                    WriteText(text);
            }
        }
    }
}
