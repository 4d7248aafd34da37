/*
 * Wraps one background file import. The constructor starts the supplied import function on a
 * thread-pool task at once, passing it the file name and the progress object. It then exposes that
 * task, whose Guid result comes from the function, alongside the file name and the progress
 * object.
 */
using System;
using System.Threading.Tasks;
using ArosCommon.Progress;

namespace ZalviRix
{
    public class ArosImportTask : CaltabexCommonWpf.BaseViewModel.SimpleVM, ICaltabexImportTask
    {
          /// <summary>
          /// The task starts before the constructor returns, so func runs alongside the caller and
          /// cannot count on Description or Status having been set; Progress follows info from the
          /// start.
          /// </summary>
          public ArosImportTask(string fileName, IProgressNotyfy info
                            , Func<string, IProgressNotyfy, Guid> func)
   {
            _fileName = fileName;
            _progressInfo = info;
            if (info != null)
                info.ProgressChanged += ProgressInfoOnProgressChanged;
            _importTask = Task.Factory.StartNew(() => func(fileName, info));
   }
        public string FileName
        {   
            get {  return _fileName; }
   }

        public IProgressNotyfy ProgressInfo
        {   
            get {  return _progressInfo; }
   }

        public Task<Guid> ImportTask
        {   
            get {  return _importTask; }
   }

        public string Description
        {   
            get {  return _description; }
   set { _description = value; }
   }

        /// <summary>
        /// Progress and Description follow the progress info of the running import; Status is
        /// set by the queue.
        /// </summary>
        public double Progress
        {   
            get {  return _progress; }
   set { _progress = value; }
   }

        public string Status
        {   
            get {  return _status; }
   set { _status = value; }
   }

        private double _progress;
        private string _description;
        private string _status;
        private readonly string _fileName;
        private readonly IProgressNotyfy _progressInfo;
        private readonly Task<Guid> _importTask;
        private void ProgressInfoOnProgressChanged(object sender, ProgressChangedEventArgs progressChngedEventArgs)
        {
            Progress = progressChngedEventArgs.Value;
            Description = _progressInfo.GetMessage();
            NotificationManager.OnPropertyChanged("");
        }
    }
}
