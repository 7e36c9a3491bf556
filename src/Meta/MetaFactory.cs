using ExcelDataReader;
using System;

namespace Hope.Common.Meta
{
    /// <summary>
    /// Helpers for reading meta rows from a spreadsheet.
    /// </summary>
    public static class MetaFactory
    {
        /// <summary>
        /// The cell at index in the reader's current row, as an int.
        /// </summary>
        public static int ReadStreamInt(IExcelDataReader reader, int index)
        {
            return Convert.ToInt32(reader.GetValue(index));
        }
    }
}
