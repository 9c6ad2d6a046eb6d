// Stand-in for the ExcelDataReader 2.x API (namespace Excel) that the portal was written against;
// it hands the work on to the served ExcelDataReader 3.x. The workbook is copied into memory when
// the reader is made, because the caller closes its stream before it reads.
using System.Data;
using System.IO;

namespace Excel
{
    public interface IExcelDataReader
    {
        bool IsFirstRowAsColumnNames { get; set; }
        DataSet AsDataSet();
    }

    public static class ExcelReaderFactory
    {
        public static IExcelDataReader CreateOpenXmlReader(Stream fileStream)
        {
            MemoryStream copy = new MemoryStream();
            fileStream.CopyTo(copy);
            copy.Position = 0;
            return new OpenXmlReader(copy);
        }

        private class OpenXmlReader : IExcelDataReader
        {
            private readonly MemoryStream workbook;

            public OpenXmlReader(MemoryStream workbook)
            {
                this.workbook = workbook;
            }

            public bool IsFirstRowAsColumnNames { get; set; }

            public DataSet AsDataSet()
            {
                DataSet dataSet = new DataSet();
                workbook.Position = 0;
                using (var reader = ExcelDataReader.ExcelReaderFactory.CreateOpenXmlReader(workbook))
                {
                    do
                    {
                        DataTable table = dataSet.Tables.Add(reader.Name);
                        bool first = true;
                        while (reader.Read())
                        {
                            if (first)
                            {
                                for (int i = 0; i < reader.FieldCount; i++)
                                {
                                    object name = reader.GetValue(i);
                                    table.Columns.Add(IsFirstRowAsColumnNames && name != null ? name.ToString() : "Column" + i);
                                }
                                first = false;
                                if (IsFirstRowAsColumnNames) continue;
                            }
                            object[] values = new object[table.Columns.Count];
                            for (int i = 0; i < values.Length; i++) values[i] = reader.GetValue(i);
                            table.Rows.Add(values);
                        }
                    } while (reader.NextResult());
                }
                return dataSet;
            }
        }
    }
}
