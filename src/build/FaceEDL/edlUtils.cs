using System;
using System.IO;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace FaceEDL
{
    class  edlUtils
    {
        private static List<edlEntry> output = null;
        private static string[] vidEDL;
        private static string[] audEDL;
        private static List<edlEntry> vidEDLlist;
        private static List<edlEntry> audEDLlist;
        public static List<edlEntry> readEDL(string vidFile, string audFile)
        {
            // This is cleared first so that if reading a file throws, saveEDL finds nothing rather
            // than an earlier merge.
            output = null;
            vidEDL = ReadFile(vidFile);
            audEDL = ReadFile(audFile);
            processEDLs();
            mergeFiles();
            return output;
        }
        private static string[] ReadFile(string mFile)
        {
            return File.ReadAllLines(mFile);

        }
        private static void processEDLs()
        {
            vidEDLlist = new List<edlEntry>();
            audEDLlist = new List<edlEntry>();
            readEDL(vidEDLlist, vidEDL);
            readEDL(audEDLlist, audEDL);
        }
        private static void readEDL(List<edlEntry> list, string[] EDLarray)
        {
            edlEntry v;
            foreach (var entry in EDLarray)
            {
                v = new edlEntry(entry);
                edlParser.parse(v);
                list.Add(v);
            }
        }
        public static void saveEDL(string outFilename)
        {
            if (output != null && output.Count >0)
                using (StreamWriter file = new StreamWriter(outFilename))
                {
                    foreach (var edl in output)
                    {
                        file.Write(String.Format("{0}\n",edl.stringEntry ));
                    }
                }
        }
        private static void mergeFiles()
        {
            output = new List<edlEntry>();
            edlEntry findEdl;
            // Audio lines set the output's order and text. Video events with no matching audio
            // index are dropped.
            foreach (var edl in audEDLlist)
            {
                if (edl.isTimecode())
                {
                    // Indices match as exact strings, so "001" and "1" differ. With duplicates,
                    // the first video entry wins.
                    findEdl = vidEDLlist.Find(val => val.index == edl.index);
                    if (findEdl != null)
                    {
                        edl.timecode = findEdl.timecode;
                        edl.codeVideo = "V";
                        // For example, index 001, title AX and audio code A give "001  AX    V
                        // A        " followed by the timecode and one trailing space.
                        edl.stringEntry = String.Format("{0}  {1}    {2}     {3}        {4} ", edl.index, edl.title, edl.codeVideo, edl.codeAudio, edl.timecode);
                    }
                }

                output.Add(edl);
            }
        }
    }
    class edlEntry
    {
        public edlEntry(string str)
        {
            stringEntry = str;
        }
        public string stringEntry { get; set; }
        public string index { get; set; }
        public string title { get; set; }
        public string codeVideo { get; set; }
        public string codeAudio { get; set; }
        public string timecode { get; set; }
        public bool isTimecode()
        {
            return !(index == null);
        }
    }
    class edlParser
    {
        public static void parse(edlEntry edlDef)
        {

            char[] split = { ' ', '\t' };
            if (edlDef.stringEntry != null)
            {
                var _words = edlDef.stringEntry.Split(split, StringSplitOptions.RemoveEmptyEntries);
                // An event needs at least four words and a leading digit. RemoveEmptyEntries
                // guarantees that _words[0] is non-empty.
                if (_words.Length > 3 && Char.IsDigit(_words[0][0]))
                {
                    edlDef.index = _words[0];
                    edlDef.title = _words[1];
                    edlDef.codeVideo = _words[2];
                    edlDef.codeAudio = _words[3];
                    // These are the last four words, rejoined with single spaces. On a four-word
                    // line they are the same words as index through audio code.
                    edlDef.timecode = _words[_words.Length - 4] + " " + _words[_words.Length - 3] + " " + _words[_words.Length - 2] + " " + _words[_words.Length - 1];
                }
            }
        }



    }
}
