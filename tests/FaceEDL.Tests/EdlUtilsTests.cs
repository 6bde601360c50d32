/*
 * Checks edlUtils against small EDL files written to a temporary folder. readEDL merges a video
 * list into an audio list, and saveEDL writes whatever the last readEDL produced, so each save
 * test runs a merge first. xUnit builds a new instance for each test, so every test gets its own
 * folder, which Dispose removes with its files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace FaceEDL.Tests
{
    // edlUtils keeps its state in static fields: these tests stay in one class so that
    // they never run at the same time.
    public class EdlUtilsTests : IDisposable
    {
        private readonly string dir = Directory.CreateTempSubdirectory("FaceEDL").FullName;

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string write(string name, params string[] lines)
        {
            string file = Path.Combine(dir, name);
            File.WriteAllLines(file, lines);
            return file;
        }

        // What MainWindow does once both lists hold a file.
        private List<edlEntry> merge()
        {
            // Video has events 001 and 100, which the audio list shares, and 003, which the audio
            // list lacks.
            string vid = write("video.edl",
                "TITLE: VIDEO",
                "001  AX       V     C        00:00:00:00 00:00:02:00 01:00:00:00 01:00:02:00",
                "003  AX       V     C        00:00:09:00 00:00:10:00 01:00:09:00 01:00:10:00",
                "100  AX       V     C        00:01:00:00 00:01:02:00 01:01:00:00 01:01:02:00");
            // Besides 001 and 100, audio has 002 with no video partner, plus a title, a clip-name
            // note and a trailing line that is not an event.
            string aud = write("audio.edl",
                "TITLE: AUDIO",
                "* FROM CLIP NAME: face_01",
                "001  AX       A     C        00:00:01:00 00:00:03:00 01:00:01:00 01:00:03:00",
                "002  BX       A     C        00:00:04:00 00:00:06:00 01:00:04:00 01:00:06:00",
                "100  CX       A     C        00:01:01:00 00:01:03:00 01:01:01:00 01:01:03:00",
                "0 TAIL");
            return edlUtils.readEDL(vid, aud);
        }

        [Fact]
        public void ReadEDLMergesVideoTimecodesIntoTheAudioList()
        {
            var output = merge();

            // Only audio lines survive. 001 and 100 become timecode entries carrying the video
            // timing, and 002 stays plain text; video-only 003 is dropped.
            Assert.Equal(new[] { false, false, true, true, true, false }, output.Select(e => e.isTimecode()));
            Assert.Equal("TITLE: AUDIO", output[0].stringEntry);
            Assert.Equal("* FROM CLIP NAME: face_01", output[1].stringEntry);
            Assert.Equal("V", output[2].codeVideo);
            Assert.Equal("00:00:00:00 00:00:02:00 01:00:00:00 01:00:02:00", output[2].timecode);
            Assert.Equal("002  BX       A     C        00:00:04:00 00:00:06:00 01:00:04:00 01:00:06:00", output[3].stringEntry);
            Assert.Equal("0 TAIL", output[5].stringEntry);
            Assert.DoesNotContain(output, e => e.index == "003");
        }

        [Fact]
        public void SaveEDLWritesTheMergedLines()
        {
            merge();
            string file = Path.Combine(dir, "merged.edl");

            edlUtils.saveEDL(file);

            // Matched events are rebuilt from the audio index and reel with the video channel and
            // timecodes, a shorter gap and a trailing space. Other lines are copied unchanged, and
            // each line ends in a bare newline.
            Assert.Equal("TITLE: AUDIO\n"
                + "* FROM CLIP NAME: face_01\n"
                + "001  AX    V     C        00:00:00:00 00:00:02:00 01:00:00:00 01:00:02:00 \n"
                + "002  BX       A     C        00:00:04:00 00:00:06:00 01:00:04:00 01:00:06:00\n"
                + "100  CX    V     C        00:01:00:00 00:01:02:00 01:01:00:00 01:01:02:00 \n"
                + "0 TAIL\n", File.ReadAllText(file));
        }

        [Fact]
        public void SaveEDLWritesNoFileAfterAnEmptyMerge()
        {
            // Two empty files give an empty merge, after which saveEDL creates no file.
            Assert.Empty(edlUtils.readEDL(write("video.edl"), write("audio.edl")));
            string file = Path.Combine(dir, "merged.edl");

            edlUtils.saveEDL(file);

            Assert.False(File.Exists(file));
        }
    }
}
