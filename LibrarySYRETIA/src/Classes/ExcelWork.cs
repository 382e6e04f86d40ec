/*
 * Reads and writes semicolon-separated text in the Windows-1251 code page through a DataTable.
 * Import takes the column count from the first line and fills one row per line after it. Export
 * writes an optional table-name line, a quoted header and quoted rows.
 */
using System;
using System.Data;
using System.IO;
using System.Text;

namespace LibrarySYRETIA.Classes
{
    public static class ExcelWork
    {
        /// <summary>
        /// Import and export share this character; reading splits fields on it alone, with no quote
        /// handling.
        /// </summary>
        private static char separator = ';';
        public static DataTable ImportFromCSV(string fileName, bool first_row_is_column_name)
        {
            DataTable dt = new DataTable();
            using TextReader reader = new StreamReader(fileName, Encoding.GetEncoding(1251));
            string line = "";
            line = reader.ReadLine();
            // An empty file gives an empty table.
            if (line == null) return dt;
            // создаем колонки 
            string[] values = line.Split(separator);
            // The first line fixes the column count; without header names the columns are
            // column_0, column_1 and so on.
            for (int i = 0; i < values.Length; i++)
            {
                if (first_row_is_column_name) dt.Columns.Add(values[i]);
                else dt.Columns.Add("column_" + i.ToString());
            }
            // если в первой строке не название колонок - возврвщаем указатель чтения на начало потока в противном случае - следующая строка
            if (first_row_is_column_name) line = reader.ReadLine();
            while (line != null)
            {
                string[] valuesRow = line.Split(separator);
                DataRow dr = dt.NewRow();
                // разбиваем строку на значения
                for (int j = 0; j < valuesRow.Length && j < dt.Columns.Count; j++)  dr[j] = valuesRow[j];
                dt.Rows.Add(dr);
                // следующая строка
                line = reader.ReadLine();
            }
            return dt;
        }
        public static bool ExportToCSV(string fileName, DataTable table)
        {
            if (table != null)
            {
                FileStream outputFile = null;
                // открытие выходного файла на запись
                try { outputFile = File.Create(fileName); }
                catch { return false; }
                using (TextWriter tw = new StreamWriter(outputFile, Encoding.GetEncoding(1251)))
                {
                    string line = "";
                    // если есть то  записываем название таблицы
                    if (!string.IsNullOrEmpty(table.TableName)) tw.WriteLine(table.TableName);
                    // записываем шапку
                    foreach (DataColumn col in table.Columns) line += string.Format("\"{0}\"{1}", col.ColumnName, separator);
                    // TrimEnd removes the separator after the last quoted field; an empty column
                    // list gives an empty line.
                    tw.WriteLine(line.TrimEnd(separator));
                    //записываем данные
                    foreach (DataRow dr in table.Rows)
                    {
                        line = "";
                        Array.ForEach(dr.ItemArray, obj => { line += string.Format("\"{0}\"{1}", obj, separator); });
                        tw.WriteLine(line.TrimEnd(separator));
                    }
                }
                outputFile.Close();
                outputFile.Dispose();
                return true;
            }
            else return false;
        }
    }
}
