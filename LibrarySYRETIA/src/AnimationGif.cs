/*
 * Plays an animated GIF inside a UserControl by drawing one shared Image onto a double-buffered
 * GraphPanel that fills the control. The constructors load the image, add the panel and read the
 * frame count. Start runs a thread-pool timer whose callback posts GetNextFrame to the UI thread
 * and invalidates the panel. GetNextFrame selects the next frame on gifImage itself, so the
 * following Paint draws that frame stretched to the panel. Stop disposes the timer.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using LibrarySYRETIA.Controls;

namespace LibrarySYRETIA
{
    public class AnimationGif : UserControl
    {
        private Image gifImage;
        private FrameDimension dimension;
        private int frameCount;
        /// <summary>
        /// Starts at -1 so that the first step with the default StepGif of 1 lands on frame 0.
        /// </summary>
        private int currentFrame = -1;
        private System.Threading.Timer timer;
        Object stateTimer;


        private GraphPanel panel;
        /// <summary>
        /// Signed frame increment; when Reverse is on, its sign flips at each end, so its value
        /// changes during playback.
        /// </summary>
        public int StepGif { get; set; } = 1;
        /// <summary>
        /// Timer period in milliseconds; only Start reads it, so a new value takes effect after
        /// Stop and Start.
        /// </summary>
        public int FrameRate { get; set; } = 100;
        public bool Reverse { get; set; } = false;


        private void CallBackTimer(Object stateaInfo)
        {
            // BeginInvoke needs a window handle, so ticks that arrive before the handle exists or
            // after disposal are dropped.
            if (!this.IsHandleCreated || this.IsDisposed)
                return;

            if (gifImage != null)
            {
                //текущий контекст синхронизации и методу отправка 
                this.BeginInvoke(new Action(() =>
                {
                    //изменяет GifImage => gifImage
                    GetNextFrame().Dispose();
                }));
                //так панель будем перерисовывать в другом потоке, мимо потока создания формы
                //потоки имеют состояния, если они запущены, готовы к запуску, приостановлены, остановлены...
                panel.Invalidate();
            }

        }


        public AnimationGif(Image image)
        {
            gifImage = image;
            LoadProcedutes();
        }
        public AnimationGif(string path)
        {
            gifImage = GetImageByPath(path);
            LoadProcedutes();
        }
        private void LoadProcedutes()
        {
            panel = new GraphPanel();
            panel.Paint += Panel_Paint;
            panel.BackgroundImageLayout = ImageLayout.Stretch;
            panel.Dock = DockStyle.Fill;
            Controls.Add(panel);

            GifImage();
        }
        private void Panel_Paint(object sender, PaintEventArgs e)
        {
            if (gifImage != null)
            {
                e.Graphics.DrawImage(gifImage, 0, 0, panel.Width, panel.Height);
            }
        }

        public void Start()
        {
            timer?.Dispose();
            timer = new System.Threading.Timer(CallBackTimer, stateTimer, 0, FrameRate);
        }
        public void Stop()
        {
            timer?.Dispose();
            timer = null;
        }

        #region Методы Gif-анимации и картинок
        private Image GetImageByPath(string path)
        {
            return Image.FromFile(path);
        }
        private void GifImage()
        {
#pragma warning disable CA1416 // Проверка совместимости платформы
            // Frames are counted along the image's first frame dimension, which for a GIF is its
            // time dimension.
            dimension = new FrameDimension(gifImage.FrameDimensionsList[0]);
#pragma warning restore CA1416 // Проверка совместимости платформы
            frameCount = gifImage.GetFrameCount(dimension);
        }

        private Image GetNextFrame()
        {
            currentFrame += StepGif;
            // Trace with frameCount 4 and Reverse on: 0, 1, 2, 3, then 4 is out of range, StepGif
            // becomes -1 and frame 3 is chosen again, then 2, 1, 0; at -1 the step turns back to
            // +1 and frame 0 repeats. Without Reverse, any out-of-range index restarts at 0.
            if (currentFrame >= frameCount || currentFrame < 0)
            {
                if (Reverse == true)
                {
                    StepGif = StepGif * (-1);
                    currentFrame += StepGif;
                }
                else
                    currentFrame = 0;
            }
            return GetFrame(currentFrame);
        }

        private Image GetFrame(int index)
        {
#pragma warning disable CA1416 // Проверка совместимости платформы
            // Selecting the active frame changes state on the shared image, so the select and the
            // clone happen under one lock on the image and its dimension.
            lock (gifImage)
            {
                lock (dimension)
                {
                    gifImage.SelectActiveFrame(dimension, index);//выбирает активный кадр
                    return (Image)gifImage.Clone();
                }
            }
#pragma warning restore CA1416 // Проверка совместимости платформы
        }


        #endregion
    }
}
