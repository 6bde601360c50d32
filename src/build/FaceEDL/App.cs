using RSG.Editor.Controls;
using System;
using System.Linq;
using System.Windows;

namespace FaceEDL
{
	internal class App : RsApplication
	{
		#region Properties
        /// <summary>
        /// The unique name for this application instance. This is used to uniquely
        /// identify the application in such things as logging.
        /// </summary>
        public override String UniqueName
        {
            get { return "FaceEDL"; }
        }

        /// <summary>
        /// Flag to indicate whether the layout should be persistent (saved/loaded) or
        /// not.
        /// </summary>
        protected override Boolean MakeLayoutPersistent
        {
            get { return true; }
        }
		#endregion

		[STAThread]
		public static void Main()
		{
			App app = new App();
			// Exit when the main window closes, even if other windows are still open. This is set
			// before OnEntry is called.
			app.ShutdownMode = ShutdownMode.OnMainWindowClose;
			RsApplication.OnEntry(app, ApplicationMode.Wpf);
		}

		#region Controller Methods
		/// <summary>
		/// Creates the main window for this application; the window to display when the
		/// user starts the program.
		/// </summary>
		/// <returns>
		/// The main window for the application; or null to prevent the application from
		/// starting.
		/// </returns>
		protected override Window CreateMainWindow()
		{
			// A null here would stop the program from starting, so a window is always returned.
			return new MainWindow();
		}
		#endregion
	}
}
