// A plain stand-in for Crystal Reports' ReportDocument, written for this project because the
// real Crystal Reports renderer can't be had here. It is written from the calls in src/, not from
// the vendor's library. It keeps what it is handed (the layout's path, the bound rows, the
// parameter values, the subreports' rows) and gives it back as plain text: ToText() is what the
// stand-in viewer shows and what ExportToDisk writes. The .rpt layouts are not read, and Load
// does not check that the file exists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        private readonly List<string> parameterOrder = new List<string>();
        private readonly List<DataTable> tables = new List<DataTable>();

        public ReportDocument()
        {
            ParameterValues = new ReadOnlyDictionary<string, object>(parameters);
            DataTables = tables.AsReadOnly();
            Subreports = new Subreports();
        }

        /// <summary>The path given to Load, as given (null before Load).</summary>
        public string FileName { get; private set; }

        /// <summary>The file name part of FileName (either slash separates), or the subreport's name.</summary>
        public string Name { get; private set; }

        /// <summary>The parameters set so far, name to value.</summary>
        public IReadOnlyDictionary<string, object> ParameterValues { get; }

        /// <summary>The tables bound by the last SetDataSource (copies taken at that call).</summary>
        public IReadOnlyList<DataTable> DataTables { get; }

        /// <summary>The first of DataTables, or null when nothing is bound.</summary>
        public DataTable DataSource
        {
            get { return tables.Count > 0 ? tables[0] : null; }
        }

        /// <summary>
        /// The subreports. The layouts are not read, so an index asked for is made on the spot:
        /// Subreports[0] always gives a subreport.
        /// </summary>
        public Subreports Subreports { get; }

        internal static ReportDocument NewSubreport(int index)
        {
            var sub = new ReportDocument();
            sub.Name = "Subreport" + (index + 1).ToString(CultureInfo.InvariantCulture);
            return sub;
        }

        public void Load(string filename)
        {
            if (filename == null) throw new ArgumentNullException(nameof(filename));
            FileName = filename;
            int cut = filename.LastIndexOfAny(new[] { '\\', '/' });
            Name = cut >= 0 ? filename.Substring(cut + 1) : filename;
        }

        public void SetDataSource(DataTable dataTable)
        {
            if (dataTable == null) throw new ArgumentNullException(nameof(dataTable));
            tables.Clear();
            tables.Add(dataTable.Copy());
        }

        public void SetDataSource(DataSet dataSet)
        {
            if (dataSet == null) throw new ArgumentNullException(nameof(dataSet));
            tables.Clear();
            foreach (DataTable table in dataSet.Tables)
            {
                tables.Add(table.Copy());
            }
        }

        public void SetDataSource(IEnumerable enumerable)
        {
            if (enumerable == null) throw new ArgumentNullException(nameof(enumerable));
            tables.Clear();
            tables.Add(TableFrom(enumerable));
        }

        public void SetParameterValue(string name, object val)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            if (!parameters.ContainsKey(name)) parameterOrder.Add(name);
            parameters[name] = val;
        }

        /// <summary>
        /// Ends the report. The stand-in holds no print job or temporary file, so nothing is left
        /// to release, and what it was handed stays readable.
        /// </summary>
        public void Close()
        {
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>Writes ToText() to the path, whatever the format asked for.</summary>
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            if (fileName == null) throw new ArgumentNullException(nameof(fileName));
            File.WriteAllText(fileName, ToText(), new UTF8Encoding(false));
        }

        /// <summary>
        /// The report as plain text: its name, its parameters, then each bound table (column
        /// names first, values separated by tabs), then the same for each subreport.
        /// </summary>
        public string ToText()
        {
            var text = new StringBuilder();
            text.Append("Report: ").Append(Name ?? "(not loaded)").Append('\n');
            AppendBody(text);
            for (int i = 0; i < Subreports.Count; i++)
            {
                ReportDocument sub = Subreports[i];
                text.Append('\n').Append("Subreport: ").Append(sub.Name).Append('\n');
                sub.AppendBody(text);
            }
            return text.ToString();
        }

        private void AppendBody(StringBuilder text)
        {
            text.Append("Parameters:").Append('\n');
            foreach (string name in parameterOrder)
            {
                text.Append(name).Append(" = ").Append(Format(parameters[name])).Append('\n');
            }
            if (tables.Count == 0)
            {
                text.Append("Data: none").Append('\n');
            }
            foreach (DataTable table in tables)
            {
                text.Append("Data: ").Append(table.TableName.Length > 0 ? table.TableName : "Table")
                    .Append(", ").Append(table.Rows.Count.ToString(CultureInfo.InvariantCulture)).Append(" rows").Append('\n');
                var cells = new List<string>();
                foreach (DataColumn column in table.Columns) cells.Add(column.ColumnName);
                text.Append(string.Join("\t", cells)).Append('\n');
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    cells.Clear();
                    foreach (DataColumn column in table.Columns) cells.Add(Format(row[column]));
                    text.Append(string.Join("\t", cells)).Append('\n');
                }
            }
        }

        private static string Format(object value)
        {
            if (value == null || value is DBNull) return "";
            string s = Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
            return s.Replace("\r", " ").Replace("\n", " ").Replace("\t", " ");
        }

        // Rows of a DataTable or DataView keep their schema; other items become one row each,
        // with a column per public property, or a single "Value" column for simple values.
        private static DataTable TableFrom(IEnumerable items)
        {
            var table = new DataTable("Table");
            foreach (object item in items)
            {
                DataRow sourceRow = item as DataRow ?? (item as DataRowView)?.Row;
                if (sourceRow != null)
                {
                    if (table.Columns.Count == 0) table = sourceRow.Table.Clone();
                    table.ImportRow(sourceRow);
                    continue;
                }
                if (item == null || item is string || item.GetType().IsPrimitive || item is decimal || item is DateTime)
                {
                    if (table.Columns.Count == 0) table.Columns.Add("Value", typeof(object));
                    table.Rows.Add(item ?? DBNull.Value);
                    continue;
                }
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                if (table.Columns.Count == 0)
                {
                    foreach (PropertyDescriptor p in properties) table.Columns.Add(p.Name, typeof(object));
                }
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor p in properties)
                {
                    if (table.Columns.Contains(p.Name)) row[p.Name] = p.GetValue(item) ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }
            return table;
        }
    }

    /// <summary>The subreports of a ReportDocument, made on first use of an index.</summary>
    public class Subreports : IEnumerable<ReportDocument>
    {
        private readonly List<ReportDocument> items = new List<ReportDocument>();

        internal Subreports()
        {
        }

        public int Count
        {
            get { return items.Count; }
        }

        public ReportDocument this[int index]
        {
            get
            {
                if (index < 0) throw new ArgumentOutOfRangeException(nameof(index));
                while (items.Count <= index) items.Add(ReportDocument.NewSubreport(items.Count));
                return items[index];
            }
        }

        public IEnumerator<ReportDocument> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
