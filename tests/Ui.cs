using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MlSampleWindowCS_IVR.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would, on the test's thread. Each test runs in a new
    /// working folder, where the program keeps VoiceMenus.ivr, callsLog.csv and temp.
    /// </summary>
    public class Ui : IDisposable
    {
        protected SIPPhoneForm m_Form;
        // What the program and the phone stand-in say on standard output.
        protected StringWriter m_Output = new StringWriter();
        TextWriter m_ConsoleOut = Console.Out;

        static Ui()
        {
            // A fault in a handler fails the test instead of opening Mono's error dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        }

        public Ui()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ivr-test-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            Console.SetOut(m_Output);
        }

        public void Dispose()
        {
            Console.SetOut(m_ConsoleOut);
            if (m_Form == null)
                return;
            // Calls left up would go on playing their menus into the next test.
            SipPhoneLib.SipPhone phone = Get<SipPhoneLib.SipPhone>(m_Form, "m_Phone");
            foreach (int line in Get<System.Collections.IDictionary>(m_Form, "m_Lines").Keys.Cast<int>().ToArray())
                phone.CallerHangsUp(line);
            m_Form.Dispose();
        }

        protected SIPPhoneForm Start()
        {
            m_Form = new SIPPhoneForm();
            m_Form.Show();
            Pump(() => false, 100);
            return m_Form;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Click(object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
        }

        /// <summary>
        /// Runs trigger; when a form of type name formType opens meanwhile (a modal one keeps
        /// the message loop going), act handles it. An error in act closes it and fails the test.
        /// </summary>
        public static void OnForm(string formType, Action trigger, Action<Form> act)
        {
            Exception error = null;
            bool done = false;
            Timer timer = new Timer();
            timer.Interval = 20;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name != formType || !form.Visible || done)
                        continue;
                    done = true;
                    timer.Stop();
                    try { act(form); }
                    catch (Exception exception) { error = exception; form.Close(); }
                    return;
                }
            };
            timer.Start();
            trigger();
            Pump(() => done, 3000);
            timer.Dispose();
            if (error != null)
                throw new Exception("In " + formType, error);
            Assert.True(done, formType + " did not open");
        }

        public static void Editor(Action trigger, Action<VoiceMenuEditorForm> act)
        {
            OnForm("VoiceMenuEditorForm", trigger, form => act((VoiceMenuEditorForm)form));
        }

        /// <summary>
        /// The text of the message box that trigger shows, closed with its button.
        /// </summary>
        public static string Message(Action trigger)
        {
            string text = null;
            OnForm("MessageBoxForm", trigger, form =>
            {
                text = Get<string>(form, "msgbox_text");
                form.Close();
            });
            return text;
        }

        public static void Pump(Func<bool> until, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Adds a step of the editor's step list (0 Play File, 1 Say Digit, 2 Say Text,
        /// 3 Record Conversation) with its view's input.
        /// </summary>
        public static void AddStep(VoiceMenuEditorForm editor, int type, object value)
        {
            Get<ComboBox>(editor, "comboBoxSteps").SelectedIndex = type;
            Control view = Get<Panel>(editor, "panelStep").Controls[0];
            if (value is decimal)
                ((NumericUpDown)view.Controls[0]).Value = (decimal)value;
            else if (value != null)
                ((TextBox)view.Controls[0]).Text = (string)value;
            Click(editor, "buttonAdd");
        }

        /// <summary>
        /// Adds a menu through the main window's Add button and the editor.
        /// </summary>
        public static void AddMenu(SIPPhoneForm form, string name, Action<VoiceMenuEditorForm> fill)
        {
            Editor(() => Click(form, "buttonAdd"), editor =>
            {
                Get<TextBox>(editor, "textBoxMenuName").Text = name;
                fill(editor);
                Click(editor, "buttonOK");
            });
        }

        public static MenuContainer Menus(SIPPhoneForm form)
        {
            return Get<MenuContainer>(form, "m_MenuContainer");
        }
    }
}
