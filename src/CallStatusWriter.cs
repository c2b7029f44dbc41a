/*
 * Collects one separator-joined row per call in memory and appends the buffered rows to a log file
 * when Save runs. Save writes the column header only if the file did not exist yet, then clears
 * the buffer.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MlSampleWindowCS_IVR
{
    class CallStatusWriter
    {
        String m_logFileName = "callsLog.csv";
        List<String> m_list = new List<string>();
        String buildHeaderStr()
        {
            return String.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}", SIPPhoneForm.logFileSeparator, 
                "Phone number", "Is call incoming", "Established time","Call duration","Received DTMF");
        }
        public void Add(SIPPhoneForm.LineInfo li)
        {
            // The incoming column is the negation of m_bCalling, and an empty DTMF string is
            // logged as "-".
            m_list.Add(String.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}", SIPPhoneForm.logFileSeparator, li.m_connAddr,
                !li.m_bCalling, li.m_callStartTime, li.m_callDurationTime,
                li.m_dtmfStr=="" ? "-" : li.m_dtmfStr));
        }
        public void Save()
        {
            bool bFileExist = File.Exists(m_logFileName);
            StreamWriter sw = new StreamWriter(m_logFileName, true);
            if (!bFileExist)
            {
                sw.WriteLine(buildHeaderStr());
            }
            foreach(String line in m_list)
            {
                sw.WriteLine(line);
            }
            // Clearing keeps a later Save from appending the same rows again.
            m_list.Clear();
            sw.Close();
        }
    }
}
