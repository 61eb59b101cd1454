// Stands in for RKLib.ExportData.Export (an outside export library): writes a DataTable to a file as CSV,
// a header row then one line per row, as BNCSUI/frmBulkOrderEntry, frmMarketMovement and frmTradesDoneReport call it.
using System;
using System.Data;
using System.IO;
using System.Text;

namespace RKLib.ExportData
{
    public class Export
    {
        public enum ExportFormat { CSV }

        private readonly string mstrApplication;

        /// <summary>"Win" writes to a file on this machine (the only kind the program asks for).</summary>
        public Export(string application)
        {
            mstrApplication = application;
        }

        /// <summary>All columns, headed by their column names.</summary>
        public void ExportDetails(DataTable detailsTable, ExportFormat formatType, string fileName)
        {
            int[] columns = new int[detailsTable.Columns.Count];
            string[] headers = new string[columns.Length];
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i] = i;
                headers[i] = detailsTable.Columns[i].ColumnName;
            }
            ExportDetails(detailsTable, columns, headers, formatType, fileName);
        }

        /// <summary>The listed columns, in that order, under the given header texts.</summary>
        public void ExportDetails(DataTable detailsTable, int[] columnList, string[] headers, ExportFormat formatType, string fileName)
        {
            if (detailsTable == null)
                throw new ArgumentNullException(nameof(detailsTable));
            if (columnList.Length != headers.Length)
                throw new ArgumentException("The header list and the column list differ in length.");
            StringBuilder sb = new StringBuilder();
            AppendLine(sb, headers);
            string[] fields = new string[columnList.Length];
            foreach (DataRow row in detailsTable.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                for (int i = 0; i < columnList.Length; i++)
                    fields[i] = Convert.ToString(row[columnList[i]]);
                AppendLine(sb, fields);
            }
            File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
        }

        private static void AppendLine(StringBuilder sb, string[] fields)
        {
            for (int i = 0; i < fields.Length; i++)
            {
                if (i > 0)
                    sb.Append(',');
                string field = fields[i] ?? string.Empty;
                if (field.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                    field = "\"" + field.Replace("\"", "\"\"") + "\"";
                sb.Append(field);
            }
            sb.Append("\r\n");
        }
    }
}
