// Stand-in for the SIP phone library whose object LineInfo.m_AbtoPhone holds: a device-like host,
// so no network and no sound. It says on standard output what each line plays or records.
// Its callers are played from standard input, one line per action (see README):
//   call <number>        a call from <number> rings in
//   key <line> <key>     the caller on <line> presses <key> (0-9, * or #)
//   hangup <line>        the caller on <line> hangs up
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace SipPhoneLib
{
    public class SipPhone
    {
        class Call
        {
            public string m_number;
            public int m_connectionID;
            // Raised with PlayFinished; StopPlayback changes it, which cancels that event.
            public int m_playback;
        }

        public event Action<int, string> IncomingCall;          // line, number
        public event Action<int, string, bool> CallEstablished; // line, number, placed by the program
        public event Action<int> CallCleared;                   // line
        public event Action<int, int, int> ToneReceived;        // key's character code, connection, line
        public event Action<int> PlayFinished;                  // line

        readonly ISynchronizeInvoke m_uiThread;
        readonly Dictionary<int, Call> m_calls = new Dictionary<int, Call>();
        int m_currentLine;
        int m_lastConnectionID;

        /// <summary>
        /// Events are raised on the thread of uiThread.
        /// </summary>
        public SipPhone(ISynchronizeInvoke uiThread)
        {
            m_uiThread = uiThread;
            Thread callers = new Thread(ReadCallers);
            callers.IsBackground = true;
            callers.Start();
        }

        void ReadCallers()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    if (words.Length == 2 && words[0] == "call")
                        Later(() => Ring(words[1]));
                    else if (words.Length == 3 && words[0] == "key")
                        Later(() => PressKey(int.Parse(words[1]), words[2][0]));
                    else if (words.Length == 2 && words[0] == "hangup")
                        Later(() => CallerHangsUp(int.Parse(words[1])));
                    else
                        Console.WriteLine("callers: call <number> | key <line> <key> | hangup <line>");
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception.Message);
                }
            }
        }

        void Later(Action action)
        {
            m_uiThread.BeginInvoke(action, null);
        }

        int NewCall(string number)
        {
            int lineId = 1;
            while (m_calls.ContainsKey(lineId))
                ++lineId;
            Call call = new Call();
            call.m_number = number;
            call.m_connectionID = ++m_lastConnectionID;
            m_calls[lineId] = call;
            return lineId;
        }

        #region The caller's side
        public void Ring(string number)
        {
            int lineId = NewCall(number);
            Console.WriteLine("line {0} rings: call from {1}", lineId, number);
            if (IncomingCall != null)
                IncomingCall(lineId, number);
        }

        public void PressKey(int lineId, char key)
        {
            if (m_calls.ContainsKey(lineId) && "0123456789*#".IndexOf(key) != -1 && ToneReceived != null)
                ToneReceived(key, m_calls[lineId].m_connectionID, lineId);
        }

        public void CallerHangsUp(int lineId)
        {
            if (!m_calls.Remove(lineId))
                return;
            Console.WriteLine("line {0}: the caller hung up", lineId);
            if (CallCleared != null)
                CallCleared(lineId);
        }
        #endregion

        #region The program's side
        public void SetCurrentLine(int lineId)
        {
            m_currentLine = lineId;
        }

        public void AnswerCall()
        {
            int lineId = m_currentLine;
            Call call;
            if (!m_calls.TryGetValue(lineId, out call))
                return;
            Console.WriteLine("line {0} answered", lineId);
            Later(() =>
            {
                if (m_calls.ContainsKey(lineId))
                    CallEstablished(lineId, call.m_number, false);
            });
        }

        /// <summary>
        /// Places a call to number; the far end answers at once.
        /// </summary>
        public void StartCall(string number)
        {
            int lineId = NewCall(number);
            Console.WriteLine("line {0} calls {1}", lineId, number);
            Later(() => CallEstablished(lineId, number, true));
        }

        public void HangUp(int connectionID)
        {
            foreach (KeyValuePair<int, Call> line in m_calls)
            {
                if (line.Value.m_connectionID != connectionID)
                    continue;
                m_calls.Remove(line.Key);
                Console.WriteLine("line {0} hung up", line.Key);
                Later(() => CallCleared(line.Key));
                return;
            }
        }

        public void PlayFile(string fileName)
        {
            int lineId = m_currentLine;
            Call call;
            if (!m_calls.TryGetValue(lineId, out call))
                return;
            fileName = LocalPath(fileName);
            if (File.Exists(fileName))
                Console.WriteLine("line {0} plays {1}", lineId, fileName);
            else
                Console.WriteLine("line {0} can't play {1}: the file is missing", lineId, fileName);
            int playback = ++call.m_playback;
            Later(() =>
            {
                if (call.m_playback == playback && m_calls.ContainsKey(lineId))
                    PlayFinished(lineId);
            });
        }

        public void StopPlayback()
        {
            Call call;
            if (m_calls.TryGetValue(m_currentLine, out call))
                ++call.m_playback;
        }

        /// <summary>
        /// Records the conversation on the current line into a wav file. The stand-in has no audio,
        /// so the file is a valid wav file with no samples.
        /// </summary>
        public void StartRecording(string fileName)
        {
            if (!m_calls.ContainsKey(m_currentLine))
                return;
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
        #endregion

        // The program names its files the Windows way (temp\0.wav).
        static string LocalPath(string fileName)
        {
            return fileName.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
