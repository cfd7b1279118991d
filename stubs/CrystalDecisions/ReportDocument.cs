// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.ReportDocument): no layout
// engine; a document keeps the data, parameters and subreports it is handed and exports them as
// text lines (PDF, or RTF for Word).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        private readonly List<DataTable> tables = new List<DataTable>();
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        private SubreportCollection subreports;
        private ReportDefinition definition;

        public string FileName { get; private set; }

        public SubreportCollection Subreports => subreports ?? (subreports = new SubreportCollection());

        public ReportDefinition ReportDefinition => definition ?? (definition = new ReportDefinition());

        /// <summary>
        /// Load only records the name and clears the data, parameters and subreports, without
        /// opening the file. A missing or unreadable report path therefore gives no error here,
        /// unlike Crystal Reports, which reads the report file and throws when it cannot load it.
        /// </summary>
        public virtual void Load(string filename)
        {
            FileName = filename;
            tables.Clear();
            parameters.Clear();
            subreports = null;
        }

        public void SetDataSource(DataSet dataSet)
        {
            tables.Clear();
            tables.AddRange(dataSet.Tables.Cast<DataTable>());
        }

        public void SetDataSource(DataTable dataTable)
        {
            tables.Clear();
            tables.Add(dataTable);
        }

        public void SetDataSource(IEnumerable enumerable)
        {
            var table = new DataTable();
            foreach (var item in enumerable)
            {
                var props = item.GetType().GetProperties();
                if (table.Columns.Count == 0)
                    foreach (var p in props) table.Columns.Add(p.Name);
                table.Rows.Add(props.Select(p => p.GetValue(item, null)).ToArray());
            }
            SetDataSource(table);
        }

        public void SetParameterValue(string name, object val) => parameters[name] = val;

        public Stream ExportToStream(ExportFormatType formatType)
        {
            var lines = new List<string>();
            WriteLines(lines, Path.GetFileNameWithoutExtension(FileName ?? GetType().Name));
            // Every format other than WordForWindows and RichText comes out as PDF, Excel
            // included. Crystal Reports instead writes each format it is asked for.
            byte[] bytes = formatType == ExportFormatType.WordForWindows || formatType == ExportFormatType.RichText
                ? TextExport.Rtf(lines) : TextExport.Pdf(lines);
            return new MemoryStream(bytes);
        }

        private void WriteLines(List<string> lines, string title)
        {
            lines.Add(title);
            foreach (var p in parameters) lines.Add(p.Key + ": " + p.Value);
            foreach (var t in tables)
            {
                lines.Add("[" + t.TableName + "]");
                foreach (DataRow row in t.Rows)
                    lines.Add(string.Join(" | ", t.Columns.Cast<DataColumn>()
                        .Where(c => c.DataType != typeof(byte[]))
                        .Select(c => c.ColumnName + "=" + row[c])));
            }
            if (subreports != null)
                foreach (var s in subreports.Items) s.Value.WriteLines(lines, s.Key);
        }

        public void Close() { }

        public void Dispose() => Close();
    }

    public class SubreportCollection
    {
        internal readonly Dictionary<string, ReportDocument> Items = new Dictionary<string, ReportDocument>();

        public ReportDocument this[string name]
        {
            get
            {
                if (!Items.TryGetValue(name, out var doc)) Items[name] = doc = new ReportDocument();
                return doc;
            }
        }
    }

    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
    }

    public class ReportDefinition
    {
        public SectionCollection Sections { get; } = new SectionCollection();
    }

    public class SectionCollection
    {
        private readonly List<Section> items = new List<Section>();

        public Section this[int index]
        {
            get
            {
                while (items.Count <= index) items.Add(new Section { Name = "Section" + (items.Count + 1) });
                return items[index];
            }
        }
    }

    public class Section
    {
        public string Name { get; set; }
    }
}
