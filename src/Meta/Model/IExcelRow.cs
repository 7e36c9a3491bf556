/*
 * Row contract: load fields from an Excel reader with a log callback, and insert, returning a
 * Boolean.
 */
using ExcelDataReader;
using System;

namespace Hope.Common.Meta.Model
{
    public interface IExcelRow
    {
        void LoadFromReader(IExcelDataReader reader, Action<String> log);

        Boolean Insert();
    }
}
