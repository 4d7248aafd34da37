/*
 * Exports a grid's rows: a tab-separated text file (headers, then one line per row) in the print
 * temp folder (%TEMP%\AVP, which the main window empties on exit), opened with its program.
 * Without settings it exports the grid's rows that are not deleted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using ArosLeader.ViewModel;

namespace ArosLeader.Models.ControlActions.DataGridLocal.Commands
{
    public class ExportManager
    {
        private readonly IArosViewControl _control;

        public ExportManager(IArosViewControl control)
        {
            _control = control;
        }

        public void ExportTo()
        {
            ExportTo(new StandartExportSettings(0, new List<string>(), _control.GetUnDeletedRows()));
        }

        public void ExportTo(StandartExportSettings settings)
        {
            var folder = Path.Combine(Path.GetTempPath(), "AVP");
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, "export_" + settings.ParentId + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt");
            var text = new StringBuilder();
            text.AppendLine(string.Join("\t", settings.Headers));
            foreach (var row in settings.Rows)
                text.AppendLine(string.Join("\t", row.ItemArray.Select(value => Convert.ToString(value))));
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
            Process.Start(path);
        }
    }
}
