// Stand-in for the maker's RSG.Editor.Controls framework: only the members FaceEDL uses.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RSG.Editor.Controls
{
    public class RsMainWindow : Window
    {
        /// <summary>
        /// Gives text boxes the dark background of the framework's editor look.
        /// </summary>
        public RsMainWindow()
        {
            Style style = new Style(typeof(RichTextBox));
            style.Setters.Add(new Setter(Control.BackgroundProperty, Brushes.Black));
            Resources.Add(typeof(RichTextBox), style);
        }
    }
}
