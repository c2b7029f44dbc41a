/*
 * Drives whole calls through the form. Each test starts the form, builds menus with the editor,
 * makes the phone ring, press keys or hang up, and checks the lines collected in m_Output. Said
 * splits that output into non-empty lines. Playing keeps only the lines saying that a line plays
 * or records a file, which is how the tests see what a call's menu did. WaitFor pumps until its
 * condition holds or the limit passes, then asserts it, so a timeout fails with everything said so
 * far. Going by what each test then hears, AddStep kind 0 plays a file, 1 a digit, 2 a text and 3
 * records.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MlSampleWindowCS_IVR.Tests
{
    public class CallTests : Ui
    {
        SipPhoneLib.SipPhone Phone
        {
            get { return Get<SipPhoneLib.SipPhone>(m_Form, "m_Phone"); }
        }

        string[] Said()
        {
            return m_Output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        void WaitFor(Func<bool> condition)
        {
            Pump(condition, 5000);
            Assert.True(condition(), string.Join("\n", Said()));
        }

        string[] Playing()
        {
            return Said().Where(line => line.Contains(" plays ") || line.Contains(" records ")).ToArray();
        }

        [Fact]
        public void IncomingCallPlaysTheDefaultMenusStepsInOrder()
        {
            // The file only has to exist; the step plays it by its full path.
            File.WriteAllBytes("hello.wav", new byte[44]);
            Start();
            AddMenu(m_Form, "Main", editor =>
            {
                AddStep(editor, 0, Path.GetFullPath("hello.wav"));
                AddStep(editor, 1, 4m);
                AddStep(editor, 2, "Welcome");
                AddStep(editor, 2, "Sales/support?");
            });

            Phone.Ring("100");

            WaitFor(() => Playing().Length == 4);
            // Digits play files under temp named by the digit, and text steps play a file named
            // after their text.
            Assert.Equal(new[] { "line 1 plays " + Path.GetFullPath("hello.wav"), "line 1 plays temp/4.wav",
                                 "line 1 plays temp/Say Text Step - Welcome.wav",
                                 "line 1 plays temp/Say Text Step - Sales_support?.wav" }, Playing());
            // A size above 1000 bytes shows that the text file holds more than a bare header.
            Assert.True(new FileInfo("temp/Say Text Step - Welcome.wav").Length > 1000);
            // A character that no file name may hold is written as '_'.
            Assert.True(new FileInfo("temp/Say Text Step - Sales_support?.wav").Length > 1000);
        }

        [Fact]
        public void HangUpKeyEndsTheCall()
        {
            Start();
            AddMenu(m_Form, "Main", editor =>
            {
                AddStep(editor, 1, 4m);
                // Index 1 of the '#' combo box sets the hang-up action, which MenuTests sees as a
                // HangUpAction.
                Get<ComboBox>(editor, "comboBoxSharp").SelectedIndex = 1;
            });
            Phone.Ring("100");
            WaitFor(() => Playing().Length == 1);

            Phone.PressKey(1, '#');

            // The call has ended once its line leaves m_Lines, which Phone_CallCleared does.
            WaitFor(() => Get<System.Collections.IDictionary>(m_Form, "m_Lines").Count == 0);
            Assert.Contains("line 1 hung up", Said());
        }

        [Fact]
        public void GoToKeyPlaysTheOtherMenu()
        {
            Start();
            AddMenu(m_Form, "Sub", editor => AddStep(editor, 1, 9m));
            AddMenu(m_Form, "Main", editor =>
            {
                AddStep(editor, 1, 4m);
                Get<ComboBox>(editor, "comboBoxNumber1").SelectedIndex = 2;
                // Makes Main the default menu, so the ringing call starts there and not in Sub.
                // Pressing '2', which has no action, changes nothing; '1' then goes to Sub, whose
                // digit 9 is the second thing played.
                Get<RadioButton>(editor, "radioButtonDefaultMenu").Checked = true;
            });
            Phone.Ring("100");
            WaitFor(() => Playing().Length == 1);

            Phone.PressKey(1, '2');
            Phone.PressKey(1, '1');

            WaitFor(() => Playing().Length == 2);
            Assert.Equal("line 1 plays temp/9.wav", Playing()[1]);
        }

        [Fact]
        public void MenuRepeatsAfterItsRepeatTime()
        {
            Start();
            AddMenu(m_Form, "Main", editor =>
            {
                // The record step comes first, so each round shows as a records line followed by a
                // plays line.
                AddStep(editor, 3, null);
                AddStep(editor, 1, 4m);
                Get<CheckBox>(editor, "checkBoxRepeat").Checked = true;
                Get<TextBox>(editor, "textBoxRepeatTime").Text = "1";
            });
            Phone.Ring("100");
            WaitFor(() => Playing().Length == 2);
            DateTime played = DateTime.Now;

            WaitFor(() => Playing().Length >= 4);
            // The second round must not begin before the one-second repeat time has nearly passed;
            // 0.9 allows for timing slack.
            Assert.True(DateTime.Now - played > TimeSpan.FromSeconds(0.9));
            // Waits briefly for any extra line, so the next assert also catches a repeat that
            // comes too soon.
            Pump(() => Playing().Length > 4, 300);
            Assert.Equal(new[] { "records", "plays", "records", "plays" },
                         Playing().Select(line => line.Split(' ')[2]));
        }

        [Fact]
        public void RecordConversationStepRecordsTheCall()
        {
            Start();
            AddMenu(m_Form, "Main", editor => AddStep(editor, 3, null));

            Phone.Ring("555");

            WaitFor(() => Playing().Length == 1);
            // The recording's file name starts with the caller's number, and exactly one match is
            // required.
            string recording = Directory.GetFiles(".", "555 - *.wav").Single();
            Assert.Equal("RIFF", new string(File.ReadAllText(recording).Take(4).ToArray()));
            // Only the 44-byte RIFF header is written, because no audio reached the call.
            Assert.Equal(44, new FileInfo(recording).Length);
        }

        [Fact]
        public void DialOutPlaysTheDefaultMenuAndIsLoggedAsOutgoing()
        {
            Start();
            AddMenu(m_Form, "Main", editor => AddStep(editor, 1, 4m));

            Get<TextBox>(m_Form, "textBoxNumber").Text = "300";
            Click(m_Form, "buttonCall");

            WaitFor(() => Playing().Length == 1);
            Phone.CallerHangsUp(1);
            m_Form.Close();
            // Row 0 is the header. The second column is False for this dialled-out call.
            Assert.StartsWith("300,False,", File.ReadAllLines("callsLog.csv")[1]);
        }

        [Fact]
        public void CallsLogGetsItsHeaderOnceAndARowPerCall()
        {
            Start();
            AddMenu(m_Form, "Main", editor => AddStep(editor, 1, 4m));
            Phone.Ring("100");
            Phone.Ring("200");
            WaitFor(() => Playing().Length == 2);
            Phone.PressKey(1, '1');
            Phone.PressKey(1, '*');
            Phone.CallerHangsUp(1);
            Phone.CallerHangsUp(2);
            object writer = Get<object>(m_Form, "m_CallStatusWriter");
            // Save runs here and again when the form closes, yet the log holds each call once, so
            // saving does not write the same calls twice.
            writer.GetType().GetMethod("Save").Invoke(writer, null);
            m_Form.Close();

            Start();
            Phone.Ring("300");
            WaitFor(() => Playing().Length == 3);
            Phone.CallerHangsUp(1);
            m_Form.Close();

            string[] log = File.ReadAllLines("callsLog.csv");
            Assert.Equal("Phone number,Is call incoming,Established time,Call duration,Received DTMF", log[0]);
            // Column 4 holds the keys pressed, or '-' when none were pressed. The second run
            // appends rows without repeating the header.
            Assert.Equal(new[] { "100,True,1*", "200,True,-", "300,True,-" },
                         log.Skip(1).Select(row => row.Split(',')).Select(row => row[0] + "," + row[1] + "," + row[4]));
        }
    }
}
