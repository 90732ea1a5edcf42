// Plain stand-in for a commercial report engine and designer that can't be had here. It holds
// only the members that the test bench calls. Its template is a plain text file of its own: each
// line is output as it stands, with every {Source.column} replaced by that property's value, and a
// line that names a registered list is written once per item.
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Snippets.Font;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Stimulsoft.Report
{
    /// <summary>
    /// Data dictionary of a report.
    /// </summary>
    public class StiDictionary
    {
        public void Synchronize()
        {
            // Nothing to do: the stand-in reads the registered objects by reflection when it renders.
        }
    }

    /// <summary>
    /// A report: its template, its data sources and, once rendered, its output lines.
    /// </summary>
    public class StiReport
    {
        private static readonly Regex _field = new Regex(@"\{([^{}.]+)\.([^{}]+)\}");

        private string _reportName = string.Empty;
        private StiDictionary _dictionary = new StiDictionary();
        private string[] _template = new string[0];
        private Dictionary<string, object> _data = new Dictionary<string, object>();
        private List<string> _lines = new List<string>();

        static StiReport()
        {
            // Mono on Linux has no system fonts that PDFsharp can find by itself.
            GlobalFontSettings.FontResolver = new FailsafeFontResolver();
        }

        public string ReportName
        {
            get { return _reportName; }
            set { _reportName = value; }
        }

        public StiDictionary Dictionary
        {
            get { return _dictionary; }
            set { _dictionary = value; }
        }

        /// <summary>
        /// Reads the template file; a missing file throws.
        /// </summary>
        public void Load(string path)
        {
            _template = File.ReadAllLines(path);
        }

        public void RegData(string name, object data)
        {
            _data[name] = data;
        }

        /// <summary>
        /// Shows the data sources with their columns and the template text in a modal window, and
        /// returns when the user closes it.
        /// </summary>
        public void Design()
        {
            List<string> text = new List<string>();
            foreach (KeyValuePair<string, object> source in _data)
            {
                Type type = source.Value.GetType();
                Type list = type.GetInterface("IEnumerable`1");
                if (list != null)
                    type = list.GetGenericArguments()[0];
                text.Add(source.Key + ": " + string.Join(", ", type.GetProperties().Select(p => p.Name)));
            }
            text.Add(string.Empty);
            text.AddRange(_template);

            using (Form form = new Form())
            {
                form.Text = ReportName;
                form.Width = 800;
                form.Height = 500;
                TextBox box = new TextBox();
                box.Multiline = true;
                box.ReadOnly = true;
                box.ScrollBars = ScrollBars.Vertical;
                box.Dock = DockStyle.Fill;
                box.Text = string.Join(Environment.NewLine, text);
                form.Controls.Add(box);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Fills the template from the registered data.
        /// </summary>
        public void Render(bool showProgress)
        {
            _lines.Clear();
            foreach (string line in _template)
            {
                // the first registered list that the line names repeats the line for each item
                Match list = _field.Matches(line).Cast<Match>().FirstOrDefault(m => IsList(m.Groups[1].Value));
                if (list == null)
                {
                    _lines.Add(Fill(line, null, null));
                    continue;
                }
                foreach (object item in (IEnumerable)_data[list.Groups[1].Value])
                    _lines.Add(Fill(line, list.Groups[1].Value, item));
            }
        }

        /// <summary>
        /// Writes the rendered lines as a PDF at path, one text line per line on A4 pages.
        /// </summary>
        public void ExportDocument(StiExportFormat format, string path)
        {
            const double margin = 40;
            const double lineHeight = 14;
            XFont font = new XFont("Arial", 9);
            using (PdfDocument document = new PdfDocument())
            {
                document.Info.Title = ReportName;
                PdfPage page = null;
                XGraphics graphics = null;
                double y = 0;
                foreach (string line in _lines)
                {
                    if (page == null || y + lineHeight > page.Height.Point - margin)
                    {
                        if (graphics != null)
                            graphics.Dispose();
                        page = document.AddPage();
                        page.Size = PdfSharp.PageSize.A4;
                        graphics = XGraphics.FromPdfPage(page);
                        y = margin;
                    }
                    graphics.DrawString(line, font, XBrushes.Black, margin, y, XStringFormats.TopLeft);
                    y += lineHeight;
                }
                if (graphics != null)
                    graphics.Dispose();
                document.Save(path);
            }
        }

        private bool IsList(string name)
        {
            object data;
            return _data.TryGetValue(name, out data) && data is IEnumerable;
        }

        /// <summary>
        /// Replaces each {Source.column} of the line; item stands for the source named listName.
        /// A source or column that is not registered is left as written.
        /// </summary>
        private string Fill(string line, string listName, object item)
        {
            return _field.Replace(line, m =>
            {
                object source = item;
                if (m.Groups[1].Value != listName && !_data.TryGetValue(m.Groups[1].Value, out source))
                    return m.Value;
                System.Reflection.PropertyInfo property = source.GetType().GetProperty(m.Groups[2].Value);
                return property == null ? m.Value : Convert.ToString(property.GetValue(source, null));
            });
        }
    }
}
