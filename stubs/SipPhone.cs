// Stand-in for the SIP phone library whose object LineInfo.m_AbtoPhone holds: a device-like host,
// so no network and no sound. It says on standard output what each line plays or records.
using System;
using System.IO;

namespace SipPhoneLib
{
    public class SipPhone
    {
        int m_currentLine;

        public void SetCurrentLine(int lineId)
        {
            m_currentLine = lineId;
        }

        public void PlayFile(string fileName)
        {
            fileName = LocalPath(fileName);
            if (File.Exists(fileName))
                Console.WriteLine("line {0} plays {1}", m_currentLine, fileName);
            else
                Console.WriteLine("line {0} can't play {1}: the file is missing", m_currentLine, fileName);
        }

        public void StopPlayback()
        {
        }

        public void HangUp(int connectionID)
        {
            Console.WriteLine("connection {0} hung up", connectionID);
        }

        /// <summary>
        /// Records the conversation on the current line into a wav file. The stand-in has no audio,
        /// so the file is a valid wav file with no samples.
        /// </summary>
        public void StartRecording(string fileName)
        {
            fileName = LocalPath(fileName);
            using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
            {
                // RIFF header of 16 bit mono PCM at 8000 Hz with an empty data chunk.
                writer.Write("RIFF".ToCharArray());
                writer.Write(36);
                writer.Write("WAVEfmt ".ToCharArray());
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(8000);
                writer.Write(16000);
                writer.Write((short)2);
                writer.Write((short)16);
                writer.Write("data".ToCharArray());
                writer.Write(0);
            }
            Console.WriteLine("line {0} records into {1}", m_currentLine, fileName);
        }

        // The program names its files the Windows way (temp\0.wav).
        static string LocalPath(string fileName)
        {
            return fileName.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
