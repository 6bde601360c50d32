// Stand-in for the maker's RSG.Editor.Controls framework: only the members FaceEDL uses.
// The framework's logging and layout saving are not rebuilt.
using System;
using System.Windows;

namespace RSG.Editor.Controls
{
    public abstract class RsApplication : Application
    {
        /// <summary>
        /// The unique name for this application instance.
        /// </summary>
        public abstract String UniqueName { get; }

        /// <summary>
        /// Flag to indicate whether the layout should be persistent (saved/loaded) or
        /// not.
        /// </summary>
        protected virtual Boolean MakeLayoutPersistent
        {
            get { return false; }
        }

        /// <summary>
        /// Runs the application with the window that it creates; returns at once when that
        /// window is null.
        /// </summary>
        public static void OnEntry(RsApplication app, ApplicationMode mode)
        {
            Window window = app.CreateMainWindow();
            if (window == null)
            {
                return;
            }

            app.MainWindow = window;
            window.Show();
            app.Run();
        }

        /// <summary>
        /// Creates the main window for this application; or null to prevent the
        /// application from starting.
        /// </summary>
        protected abstract Window CreateMainWindow();
    }
}
