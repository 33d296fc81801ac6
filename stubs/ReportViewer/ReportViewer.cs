// Stand-in for Microsoft's ReportViewer (Microsoft.Reporting.WinForms), which no package registry
// here serves. It holds only what Szkoła calls. It renders no layout: RefreshReport reads the data
// sets of the report definition and shows, as text, the rows of the data sources of those names
// with the fields that the definition names, one block per data set.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly TextBox view = new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };

        public ReportViewer()
        {
            Controls.Add(view);
            LocalReport = new LocalReport();
            PrinterSettings = new PrinterSettings();
        }

        public LocalReport LocalReport { get; private set; }

        public PrinterSettings PrinterSettings { get; set; }

        public void RefreshReport()
        {
            view.Text = LocalReport.Render();
        }
    }

    public class ReportDataSource
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class LocalReport
    {
        private string reportPath;
        private string embeddedResource;
        private Assembly resourceAssembly;

        public LocalReport()
        {
            DataSources = new List<ReportDataSource>();
        }

        public IList<ReportDataSource> DataSources { get; private set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// This stub stores the value but never reads it. In ReportViewer it decides whether a
        /// report that refers to external images may render them.
        /// </summary>
        public bool EnableExternalImages { get; set; }

        /// <summary>A path relative to the program's folder. Setting it replaces the embedded report.</summary>
        public string ReportPath
        {
            get { return reportPath; }
            set { reportPath = value; embeddedResource = null; }
        }

        /// <summary>A manifest resource of the assembly that sets it. Setting it replaces the report path.</summary>
        public string ReportEmbeddedResource
        {
            get { return embeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { embeddedResource = value; resourceAssembly = Assembly.GetCallingAssembly(); reportPath = null; }
        }

        /// <summary>
        /// The body is empty in this stub. In ReportViewer this call releases the sandbox
        /// application domain that the local report uses to evaluate expressions.
        /// </summary>
        public void ReleaseSandboxAppDomain()
        {
        }

        internal string Render()
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(DisplayName);
            XDocument definition;
            try
            {
                definition = Load();
            }
            catch (Exception ex)
            {
                return text.AppendLine("Error: the report definition could not be read. " + ex.Message).ToString();
            }
            foreach (XElement dataSet in definition.Descendants().Where(e => e.Name.LocalName == "DataSet"))
            {
                string name = (string)dataSet.Attribute("Name");
                text.AppendLine().AppendLine("[" + name + "]");
                ReportDataSource source = DataSources.FirstOrDefault(s => s.Name == name);
                if (source == null || source.Value == null)
                {
                    text.AppendLine("Error: no data source was supplied for the data set '" + name + "'.");
                    continue;
                }
                PropertyDescriptorCollection columns = ListBindingHelper.GetListItemProperties(source.Value);
                List<PropertyDescriptor> fields = new List<PropertyDescriptor>();
                foreach (XElement field in dataSet.Descendants().Where(e => e.Name.LocalName == "DataField"))
                {
                    PropertyDescriptor column = columns.Find(field.Value, false);
                    if (column == null)
                    {
                        text.AppendLine("Error: the data source '" + name + "' has no field '" + field.Value + "'.");
                    }
                    else
                    {
                        fields.Add(column);
                    }
                }
                text.AppendLine(string.Join(" | ", fields.Select(f => f.Name)));
                foreach (object row in ListBindingHelper.GetList(source.Value) as System.Collections.IEnumerable)
                {
                    text.AppendLine(string.Join(" | ", fields.Select(f => Convert.ToString(f.GetValue(row)))));
                }
            }
            return text.ToString();
        }

        private XDocument Load()
        {
            if (embeddedResource != null)
            {
                using (Stream stream = resourceAssembly.GetManifestResourceStream(embeddedResource))
                {
                    if (stream == null)
                    {
                        throw new FileNotFoundException("No embedded report " + embeddedResource);
                    }
                    return XDocument.Load(stream);
                }
            }
            if (string.IsNullOrEmpty(reportPath))
            {
                throw new InvalidOperationException("No report definition was set.");
            }
            return XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, reportPath));
        }
    }
}
