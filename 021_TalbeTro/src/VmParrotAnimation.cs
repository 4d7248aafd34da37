/*
 * Cycles a bird picture through eight PNG frames loaded from application pack resources. The
 * constructor loads the frame list twice at once, on a background task and on its own thread. It
 * waits for both, keeps the combined frames in CurrentList, then starts one more background load
 * kept in Buffer. A DispatcherTimer on the application dispatcher calls Refresh every half second,
 * which shows the next frame; Dispose stops the timer. Frames are frozen, so the UI thread can use
 * the ones loaded on a background thread.
 */
namespace TalbeTro
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Windows.Threading;

    using CaltabexCommonWpf.BaseViewModel;

    public class VmParrotAnimation : SimpleVM
    {
        protected static readonly string Assembly = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;

        /// <summary>
        /// Prefix of a WPF pack URI for application resources; LoadImageList prepends it to each
        /// entry of Names.
        /// </summary>
        protected const string App = "pack://application:,,,/";
        protected const string Component = ";component/";

        private static readonly string[] Names =
        {
            "MessageBoxWindow;component/Images/Parrot-64x64x1/Anim1.png",
            "MessageBoxWindow;component/Images/Parrot-64x64x1/Anim2.png",
            "MessageBoxWindow;component/Images/Parrot-64x64x1/Anim3.png",
            "MessageBoxWindow;component/Images/Parrot-64x64x1/Anim4.png",
            "MessageBoxWindow;component/Images/Parrot-64x64x1/Anim5.png",
            "MessageBoxWindow;component/Images/Parrot-64x64x1/Anim6.png",
            "MessageBoxWindow;component/Images/Parrot-64x64x1/Anim7.png",
            "MessageBoxWindow;component/Images/Parrot-64x64x1/Anim8.png",
        };

        #region Fields

        private ImageSource _currentImage;

        #endregion
        
        #region Ctors

        public VmParrotAnimation()
        {
            // Created on the application dispatcher, so Application.Current must exist when this
            // view model is constructed.
            Timer = new DispatcherTimer(TimeSpan.FromMilliseconds(500), DispatcherPriority.Normal, TimerOnTick, Application.Current.Dispatcher);

            // Started before the synchronous load so both run in parallel: each takes at least 800
            // ms for eight frames, so the constructor blocks for about 800 ms, not 1600.
            Task<VmImageList> bufferTask = LoadBufferAsunc();

            VmImageList list = LoadImageList();

            bufferTask.Wait();
            VmImageList buffer = bufferTask.Result;

            // A non-empty synchronous list gets the background frames appended (8 + 8 gives 16
            // entries); otherwise the background list is used as it is, even if also empty.
            if (list.Items.Count > 0)
            {
                list.Items.AddRange(buffer.Items);
                CurrentList = list;
            }
            else
            {
                CurrentList = buffer;
            }
            
            // Not waited for here; the task is only stored.
            Buffer = LoadBufferAsunc();
        }

        #endregion

        #region Metdods

        private void TimerOnTick(object sender, EventArgs eventArgs)
        {
            this.Refresh();
        }

        private int _frame;

        private void Refresh()
        {
            if (CurrentList.Items.Count == 0)
                return;
            _frame %= CurrentList.Items.Count;
            CurrentImage = CurrentList.Items[_frame++];
        }

        #endregion

        #region Properties

        private DispatcherTimer Timer { get; set; }

        public ImageSource CurrentImage
        {
            get
            {
                return _currentImage;
            }
            set
            {
                base.SetProperty(ref _currentImage, value, nameof(CurrentImage));
            }
        }

        private VmImageList CurrentList { get; set; }

        private Task<VmImageList> Buffer { get; set; }

        private static Task<VmImageList> LoadBufferAsunc()
        {
            return Task.Factory.StartNew(() => LoadImageList());
        }

        /// <summary>
        /// Any exception ends the loop and the frames loaded so far are returned, so the list holds
        /// zero to eight images.
        /// </summary>
        private static VmImageList LoadImageList()
        {
            var list = new VmImageList();

            try
            {
                foreach (string name in Names)
                {
                    var bitmapImage = new BitmapImage(new Uri(App + name));
                    bitmapImage.Freeze();
                    list.Add(bitmapImage);
                    Thread.Sleep(100);
                }
            }
            catch
            {
            }

            return list;
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Timer.Stop();
        }

        #endregion
    }
}
