using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using RSG.Editor.Controls;

namespace FaceEDL
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : RsMainWindow
    {
        List<edlEntry> edlOutput;
        String vidFile;
        String audFile;
        public MainWindow()
        {
            InitializeComponent();
        }
        internal void AddCommandInstances()
        {
        }
        private void addFiletoListBox(string[] mFilenames, ListBox lb)
        {
            // Clearing first keeps at most one file per box. A pick or drop that is not an .edl
            // leaves the box empty, which holds back the merge.
            lb.Items.Clear();
            // Only the first dropped file is used. The extension is lower-cased, so ".EDL" also
            // passes. A null from a non-file drop is skipped.
            if (mFilenames != null && mFilenames.Length > 0 && Path.GetExtension(mFilenames[0].ToLower()) == ".edl")
            {
                lb.Items.Add(mFilenames[0]);
                
            };
            // Both boxes are checked, whichever box was filled. Once each side holds a file, the
            // merge reruns after every accepted file and re-reads both files from disk.
            if (lbAudio.Items.Count > 0 && lbVideo.Items.Count > 0)
            {
                vidFile = lbVideo.Items[0].ToString();
                audFile = lbAudio.Items[0].ToString();
                edlOutput = edlUtils.readEDL(vidFile, audFile );
                displayMergedOutput();
                
            }

        }
        private void displayMergedOutput()
        {
            //Doc to be displayed in txtbox
            FlowDocument doc = new FlowDocument();
            Paragraph paragraph;
            foreach(edlEntry edl in edlOutput)
            {
                paragraph = new Paragraph();
                paragraph.Foreground = Brushes.White;
                // Lines the parser gave no index, such as headers and blank lines, are grayed.
                // Event lines stay white.
                if (!edl.isTimecode())
                {
                    paragraph.Foreground = Brushes.Gray;
                }
                paragraph.Inlines.Add(new Run(edl.stringEntry));
                doc.Blocks.Add(paragraph);
            }
            txtEdlOutput.Document = doc;
        }
        private void Button_Click_openAudio(object sender, RoutedEventArgs e)
        {
            // Configure open file dialog box
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.DefaultExt = ".edl"; // Default file extension
            dlg.Filter = "Avid Formats (.edl)|*.edl"; // Filter files by extension

            // Show open file dialog box
            bool? result = dlg.ShowDialog();

            // Process open file dialog box results
            if (result == true)
            {
                // Open document
                string[] mFileName = { dlg.FileName };
                addFiletoListBox(mFileName, lbAudio);
            }
        }

        private void Button_Click_openVideo(object sender, RoutedEventArgs e)
        {
            // Configure open file dialog box
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.DefaultExt = ".edl"; // Default file extension
            dlg.Filter = "Avid Formats (.edl)|*.edl"; // Filter files by extension

            // Show open file dialog box
            bool? result = dlg.ShowDialog();

            // Process open file dialog box results
            if (result == true)
            {
                // Open document
                string[] mFileName = { dlg.FileName };
                addFiletoListBox(mFileName, lbVideo);
            }
        }


        private void ListBox_Drop_1(object sender, DragEventArgs e)
        {
            string[] mFileName = (string[])e.Data.GetData(DataFormats.FileDrop);
            addFiletoListBox(mFileName, lbAudio);
        }

        private void ListBox_Drop_2(object sender, DragEventArgs e)
        {
            string[] mFileName = (string[])e.Data.GetData(DataFormats.FileDrop);
            addFiletoListBox(mFileName, lbVideo);
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();            
            dlg.FileName = "merged"; // Default file name
            dlg.DefaultExt = ".edl"; // Default file extension
            dlg.Filter = "Avid Formats (.edl)|*.edl"; // Filter files by extension

            // Show save file dialog box
            bool? result = dlg.ShowDialog();

            // Process save file dialog box results
            if (result == true)
            {
                // Save document
                string filename = dlg.FileName;
                // This saves the last merge held in edlUtils. Nothing is written until a merge has
                // produced lines.
                edlUtils.saveEDL(filename);
            }
        }
    }
}
