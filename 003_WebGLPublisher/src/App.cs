/*
 * Runs the program's startup. It shows a splash screen and picks up a model file named after
 * "-open" on the command line. It then builds the main window and keeps the splash up for at least
 * 1500 ms, counting the window's construction time. Main creates the App and runs it, which
 * triggers OnStartup.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows;

namespace WebGL_Publisher
{
    public class App : Application
    {

        private const int MINIMUM_SPLASH_TIME = 1500; // Milliseconds.
        public static string[] mArgs;
        // Custom OnStartup code.
        protected override void OnStartup(StartupEventArgs e)
        {
            // Create and display splash window.
            SplashWindow splash = new SplashWindow();

            string filePath = null;

            // See if the -open parameter was used on the command line.
            if (e.Args.Length > 0)
            {
                for (int i = 0; i < e.Args.Length; i++)
                {
                    // The bounds check keeps e.Args[i + 1] in range, so a trailing "-open" is
                    // ignored; with several valid pairs, the last existing file wins.
                    if (e.Args[i] == "-open" && i < e.Args.Length - 1)
                    {
                        if (System.IO.File.Exists(e.Args[i + 1]))
                        {
                            filePath = e.Args[i + 1];
                            splash.SetText("loading file " + filePath);
                        }
                    }
                }

                // mArgs is set only when arguments were given, so otherwise it stays null.
                mArgs = e.Args;
            }

            splash.Show();
            
            Stopwatch stopwatch = new Stopwatch();
            
            // Start the stopwatch to time the startup..
            stopwatch.Start();
            
            base.OnStartup(e);
            
            // Create MainWindow.
            WglPubMainWindow mw = new WglPubMainWindow();
            
            // Stop the stopwatch.
            stopwatch.Stop();
            
            // The minimum splash time, in milliseconds.
            int minimumSplashTime = MINIMUM_SPLASH_TIME - (int)stopwatch.ElapsedMilliseconds;
            // Example: if construction took 400 ms, the thread sleeps 1100 ms; at 1500 ms or more
            // it doesn't sleep.
            if (minimumSplashTime > 0)
            {
                Thread.Sleep(minimumSplashTime);
            }

            // Show main window.
            mw.Show();

            // The engine window is made when the host window has loaded, so the file loads then.
            if (filePath != null)
            {
                if (mw.CaltanorHostWindow.IsLoaded)
                    mw.LoadModelFile(filePath);
                else
                    mw.CaltanorHostWindow.Loaded += (sender, args) => mw.LoadModelFile(filePath);
            }
            mw.CaltanorHostWindow.Visibility = Visibility.Visible;
            mw.CaltanorBackgroundImage.Visibility = Visibility.Hidden;

            // Closing last keeps the splash up until the main window is shown.
            splash.Close();
        }

        /// <summary>
        /// WPF needs its UI thread to be single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            App app = new App();
            app.Run();
        }
    }
}
