// The import of an old estimate database (an .mdb file) into a folder of the estimate list, as a task of the program's
// import queue (ArosManager.Default.ArosImportManager): its progress follows the conversion, its result is the id of the
// first estimate imported.
using System;
using System.Linq;
using ArosCommon;
using ArosCommon.Progress;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using ZalviRix;

namespace LanreMex.ConverterFromCaltabexW
{
    public static class OldEstimateImport
    {
        /// <summary>Queues the import of the file into the folder; the queue's window shows it.</summary>
        public static ArosImportTask Add(string fileName, Guid folder)
        {
            var task = Create(fileName, folder, file => ConnectionCover.Open(DatabaseType.Access, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file));
            ((ArosManager)ArosManager.Default).ArosImportManager.Add(task);
            return task;
        }

        /// <summary>The import task over the database that open gives for the file.</summary>
        public static ArosImportTask Create(string fileName, Guid folder, Func<string, IConnectionCover> open)
        {
            var progress = new ImportProgress();
            return new ArosImportTask(fileName, progress, (file, info) =>
            {
                using (var cover = open(file))
                {
                    var processor = new EstimateFromMdbProcessor(cover, file, folder);
                    processor.ConvertAll(progress);
                    return processor.LoadGuids.FirstOrDefault();
                }
            });
        }

        /// <summary>The wait dialog the conversion reports to, passing its progress on to the import task.</summary>
        private class ImportProgress : IWaitDialog, IProgressNotyfy
        {
            private IProgressNotyfy _progress;

            public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

            public void Assign(IProgressNotyfy progress)
            {
                _progress = progress;
                progress.ProgressChanged += (sender, args) => ProgressChanged?.Invoke(this, args);
            }

            public string GetMessage() => _progress?.GetMessage() ?? Message;

            public void NotifyProgress() => _progress?.NotifyProgress();

            public string Message { get; set; }

            public bool DoTiming { get; set; }

            public void SetMessage(string message) => Message = message;

            public void Update() { }

            public double DelayShow => 0;

            public double Size => 0;

            public bool ShouldClose => false;

            public void DialogClosed() { }
        }
    }
}
