// Stand-in for the SpeechLib interop of the Windows speech engine, which can't be had off Windows.
// Only the members that SayDigitStep and SayTextStep call. Speak hands the text to espeak-ng
// (Debian's package espeak-ng), which speaks it into the wav file opened on the output stream.
using System.Diagnostics;
using System.IO;

namespace SpeechLib
{
    public enum SpeechAudioFormatType
    {
        SAFT44kHz16BitMono
    }

    public enum SpeechStreamFileMode
    {
        SSFMCreateForWrite
    }

    public enum SpeechVoiceSpeakFlags
    {
        SVSFDefault,
        SVSFPurgeBeforeSpeak
    }

    public class SpAudioFormat
    {
        // Kept as asked; espeak-ng writes its own format (16 bit mono, 22050 Hz).
        public SpeechAudioFormatType Type;
    }

    public class SpFileStream
    {
        public SpAudioFormat Format = new SpAudioFormat();
        public string FileName;

        public void Open(string fileName, SpeechStreamFileMode mode, bool doEvents)
        {
            // The program names its files the Windows way (temp\0.wav).
            FileName = fileName.Replace('\\', Path.DirectorySeparatorChar);
        }

        public void Close()
        {
            // espeak-ng has written and closed the file when Speak returns.
        }
    }

    public class SpFileStreamClass : SpFileStream
    {
    }

    public class SpVoice
    {
        public SpFileStream AudioOutputStream;

        public void Speak(string text, SpeechVoiceSpeakFlags flags)
        {
            ProcessStartInfo start = new ProcessStartInfo("espeak-ng",
                string.Format("--stdin -w \"{0}\"", AudioOutputStream.FileName.Replace("\"", "\\\"")));
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            using (Process process = Process.Start(start))
            {
                process.StandardInput.Write(text);
                process.StandardInput.Close();
                process.WaitForExit();
            }
        }
    }

    public class SpVoiceClass : SpVoice
    {
    }
}
