/*
 * Keeps the IVR's voice menus, plays each menu's steps on a phone line, reacts to received tones,
 * and saves the menus to a binary file and loads them back. MenuContainer owns the dictionary from
 * ID to menu. Each VoiceMenu plays its BaseStep list in order, moving to the next step when
 * OnPlayFinished is called, and maps tone values to BaseAction handlers. Text and digit steps
 * synthesize their wav files into a shared hidden directory when they are built or deserialized,
 * and Store removes that directory after saving. GoToMenuAction switches a line to a deep copy of
 * another menu, and Remove turns such jumps back into unset actions when their target is deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using MlSampleWindowCS_IVR.StepsViews;

namespace MlSampleWindowCS_IVR
{
    /// <summary>
    /// Holds every menu by integer ID and hands out new IDs in increasing order. Store and Load
    /// write and read the dictionary as one binary graph.
    /// </summary>
    [Serializable]
    public class MenuContainer
    {
        public Dictionary<int, VoiceMenu> m_Menus;
        /// <summary>
        /// This is a relative path, so the file lives in the process's current working directory.
        /// </summary>
        const string m_fileName = "VoiceMenus.ivr";

        /// <summary>
        /// Holds the ID that the next Add will use. It starts at 1, and after Load it becomes the
        /// highest loaded key plus one.
        /// </summary>
        int m_UniqueId;
        /// <summary>
        /// Store saves only the dictionary, so this value reaches the file through the static
        /// VoiceMenu.m_DefaultID that each saved menu carries.
        /// </summary>
        int m_DefaultMenuID;

        public MenuContainer()
        {
            m_Menus = new Dictionary<int, VoiceMenu>();
            m_UniqueId = 1;
            m_DefaultMenuID = 1;
        }

        public VoiceMenu DefaultMenu
        {
            get
            {
                return GetMenu(m_DefaultMenuID);
            }
        }

        public int DefaultMenuID
        {
            get
            {
                return m_DefaultMenuID;
            }
            set
            {
                m_DefaultMenuID = value;
            }
        }

        public int NextID
        {
            get
            {
                return m_UniqueId;
            }
        }

        /// <summary>
        /// Get required voice menu.
        /// </summary>
        /// <param name="key">Menu identifier.</param>
        /// <returns>The menu, or null if there is none with this identifier.</returns>
        public VoiceMenu GetMenu(int key)
        {
            // A missing key gives null instead of an exception, so DefaultMenu yields null when no
            // menu has the default ID.
            try
            {
                return m_Menus[key];
            }
            catch (KeyNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// Matches by name, not by reference, so a deep copy still finds its source. With duplicate
        /// names, the first in enumeration order wins, and -1 means no menu has that name.
        /// </summary>
        public int GetID(VoiceMenu menu)
        {
            foreach (KeyValuePair<int, VoiceMenu> pair in m_Menus)
            {
                if (pair.Value.m_Name == menu.m_Name)
                    return pair.Key;
            }
            return -1;
        }

        public void UpdateMenu(VoiceMenu menu, int menuUniqueId)
        {
            // Indexer assignment inserts the menu when the ID is new and replaces it otherwise,
            // and it leaves m_UniqueId unchanged.
            m_Menus[menuUniqueId] = menu;
        }

        public void Add(VoiceMenu menu)
        {
            // Post-increment: with m_UniqueId at 3, the menu is stored under 3 and the next Add
            // uses 4.
            m_Menus.Add(m_UniqueId++, menu);
        }

        /// <summary>
        /// After the menu is dropped, every action in the remaining menus that jumps to the removed
        /// ID is reset to a plain BaseAction. The scan still runs when the key was absent.
        /// </summary>
        public void Remove(int key)
        {
            m_Menus.Remove(key);
            List<int> stepsToDelete;
            foreach (KeyValuePair<int, VoiceMenu> pair in m_Menus)
            {
                stepsToDelete = new List<int>();
                foreach (KeyValuePair<int, BaseAction> step in pair.Value.m_Actions)
                {
                    if (step.Value is GoToMenuAction)
                    {
                        if (((GoToMenuAction)step.Value).GetMenuID == key)
                            stepsToDelete.Add(step.Key);
                    }
                }

                // Keys are collected first and written afterwards, because assigning to a
                // dictionary entry during enumeration invalidates the enumerator.
                foreach (int step in stepsToDelete)
                {
                    // A BaseAction ignores the tone and shows as "Not Set", and the tone key stays
                    // in place.
                    pair.Value.m_Actions[step] = new BaseAction();
                }
            }
        }

        /// <summary>
        /// Load saved menus.
        /// </summary>
        /// <returns>true in case of success, false otherwise</returns>
        public bool Load()
        {
            try
            {
                // A missing file or an unreadable stream lands in the catch below and returns
                // false. m_Menus is replaced only after deserialization succeeds.
                using (Stream stream = File.Open(m_fileName, FileMode.Open))
                {
                    var binaryFormatter = new BinaryFormatter();
                    // Deserializing runs VoiceMenu's serialization constructor, which sets the
                    // static VoiceMenu.m_DefaultID that is read below.
                    m_Menus = (Dictionary<int, VoiceMenu>)binaryFormatter.Deserialize(stream);
                    // The next ID becomes the highest loaded key plus one. Keys 1, 3 and 4 give 5,
                    // and an empty dictionary gives 1, so Add never collides with a loaded key.
                    m_UniqueId = 0;

                    foreach (var pair in m_Menus)
                    {
                        if (pair.Key > m_UniqueId)
                        {
                            m_UniqueId = pair.Key;
                        }
                    }


                    m_UniqueId++;
                    m_DefaultMenuID = VoiceMenu.m_DefaultID;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Save menus.
        /// </summary>
        /// <returns>true in case of success, false otherwise</returns>
        public bool Store()
        {
            try
            {
                Stream stream = File.Open(m_fileName, FileMode.Create);
                var binaryFormatter = new BinaryFormatter();
                // This must happen before Serialize, because each menu's GetObjectData writes this
                // static value and Load reads it back from there.
                VoiceMenu.m_DefaultID = m_DefaultMenuID;
                binaryFormatter.Serialize(stream, m_Menus);
                stream.Close();

                // Once the menus are saved, the synthesized speech files are deleted along with
                // their directory. Text and digit steps recreate their files when they are next
                // constructed or deserialized. If the directory is absent, the save still counts
                // as success.
                if (!Directory.Exists(SayTextStep.m_directory))
                    return true;

                // Directory.Delete without recursion needs an empty directory, so the files are
                // deleted first.
                string[] files = Directory.GetFiles(SayTextStep.m_directory);
                foreach (string file in files)
                    File.Delete(file);

                Directory.Delete(SayTextStep.m_directory);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the path of each play-file step whose file does not exist, one per line, and an
        /// empty string when all of them exist. Text and digit steps are not checked.
        /// </summary>
        public string CheckAudioFiles()
        {
            StringBuilder sb = new StringBuilder();

            foreach (var menu in m_Menus)
            {
                foreach (var step in menu.Value.m_Steps)
                {
                    if (step is PlayFileStep)
                    {
                        PlayFileStep fileStep = step as PlayFileStep;
                        if (!File.Exists(fileStep.FileName))
                            sb.AppendFormat("{0}{1}", fileStep.FileName, Environment.NewLine);
                    }
                }
            }

            return sb.ToString();

        }

    }

    /// <summary>
    /// A menu is an ordered list of steps played one after another on a line, plus a map from tone
    /// values to actions. Play starts the first step, and each OnPlayFinished call starts the next.
    /// After the last step, a one-shot timer can replay the menu after m_RepeatTime seconds.
    /// </summary>
    [Serializable]
    public class VoiceMenu : ISerializable
    {
        public string m_Name;
        public List<BaseStep> m_Steps = new List<BaseStep>();
        public Dictionary<int, BaseAction> m_Actions = new Dictionary<int, BaseAction>();

        /// <summary>
        /// GoToMenuAction sets this on the menu it switches to. It is cleared when a repeat is
        /// armed or when a tick skips its replay.
        /// </summary>
        public bool m_goToMenu = false;
        // Line information associated with this menu.
        public SIPPhoneForm.LineInfo m_LnInfo;

        // Repeat menu after it was played, in seconds
        public int m_RepeatTime = -1;

        /// <summary>
        /// DeepCopy and the serialization constructor each give their instance a fresh timer wired
        /// to that instance, so a tick always replays the menu that armed it.
        /// </summary>
        private Timer m_TimerRepeat = new Timer();
        /// <summary>
        /// OnPlayFinished moves this forward, OnPhoneNotify moves it back, and Play resets it to 0.
        /// </summary>
        private Int32 m_PlayStepIndex = 0;

        public VoiceMenu( )
        {
            m_TimerRepeat.Tick += TimerRepeat_Tick;
        }

        /// <summary>
        /// Steps and actions are copied through their own DeepCopy. The line info is shared,
        /// m_goToMenu starts false, and the copy gets its own timer. GoToMenuAction plays such a
        /// copy, so the stored menu's index is never touched.
        /// </summary>
        public VoiceMenu DeepCopy()
        {
            VoiceMenu copy = new VoiceMenu();
            copy.m_PlayStepIndex = this.m_PlayStepIndex;
            copy.m_Name = this.m_Name;
            copy.m_RepeatTime = this.m_RepeatTime;

            copy.m_Steps = new List<BaseStep>();
            foreach (var step in m_Steps)
            {
                copy.m_Steps.Add(step.DeepCopy());
            }

            copy.m_Actions = new Dictionary<int, BaseAction>();
            foreach (var action in m_Actions)
            {
                copy.m_Actions.Add(action.Key, action.Value.DeepCopy());
            }

            copy.m_LnInfo = this.m_LnInfo;

            copy.m_TimerRepeat = new Timer();
            copy.m_TimerRepeat.Tick += copy.TimerRepeat_Tick;

            return copy;
        }        

        /// <summary>
        /// Only the name, repeat time, steps, actions and default ID are stored. Line info, play
        /// index and the go-to flag come back at their initial values. Every menu sets the same
        /// static default ID, so the last one read decides it.
        /// </summary>
        public VoiceMenu(SerializationInfo info, StreamingContext ctxt)
        {
            m_Name = (string)info.GetValue("Name", typeof(String));
            m_RepeatTime = (int)info.GetValue("RepeatTime", typeof(int));
            m_Steps = (List<BaseStep>)info.GetValue("Steps", typeof(List<BaseStep>));
            m_Actions = (Dictionary<int, BaseAction>)info.GetValue("Actions", typeof(Dictionary<int, BaseAction>));

            m_DefaultID = info.GetInt32("DefaultID");

            m_TimerRepeat = new Timer();
            m_TimerRepeat.Tick += new EventHandler(TimerRepeat_Tick);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Name", m_Name);
            info.AddValue("RepeatTime", m_RepeatTime);
            info.AddValue("Steps", m_Steps);
            info.AddValue("Actions", m_Actions);

            info.AddValue("DefaultID", m_DefaultID);
        }

        /// <summary>
        /// Runs once per armed repeat. The timer is stopped so it fires only once, and the line
        /// comes from the Tag set when the timer was armed. If the line's current menu still has
        /// its go-to flag, this menu clears its own flag and does not replay. Otherwise it restarts
        /// from the first step.
        /// </summary>
        private void TimerRepeat_Tick(object sender, EventArgs e)
        {
            Timer timer = sender as Timer;
            if (timer == null)
                return;
            timer.Stop();
            m_LnInfo = timer.Tag as SIPPhoneForm.LineInfo;
            if (m_LnInfo.m_voiceMenu.m_goToMenu)
            {
                m_goToMenu = false;
                return;
            }
            m_LnInfo.m_voiceMenu.m_PlayStepIndex = 0;
            Play();
        }

        /// <summary>
        /// Shared by all menus, it carries MenuContainer's default ID through serialization. It is
        /// -1 until Store or a load sets it.
        /// </summary>
        public static Int32 m_DefaultID = -1;

        /// <summary>
        /// The lineID argument is not read; the stored line info is used instead. Each call starts
        /// the next step. After the last step, the repeat timer is armed if m_RepeatTime is not -1,
        /// so a value of 5 gives a 5000 ms interval. Calls past the end do nothing.
        /// </summary>
        public void OnPlayFinished(int lineID)
        {
            ++m_PlayStepIndex;

            if (m_PlayStepIndex < m_Steps.Count)
            {
                m_Steps[m_PlayStepIndex].Play(m_LnInfo);
                // A recording step only starts recording, so the menu moves on at once by calling
                // itself. Consecutive recording steps recurse.
                if (m_Steps[m_PlayStepIndex] is RecordConversationStep)
                {
                    this.OnPlayFinished(m_LnInfo.m_id);
                }
            }
            else if (m_PlayStepIndex == m_Steps.Count)
            {
                if (m_RepeatTime != -1)
                {
                    m_TimerRepeat.Interval = m_RepeatTime * 1000;
                    m_TimerRepeat.Tag = m_LnInfo;

                    m_TimerRepeat.Start();
                    m_goToMenu = false;
                }
            }
        }

        /// <summary>
        /// Undoes one advance, so the next OnPlayFinished lands on the current index and plays that
        /// step again. For example, during step 2 it drops to 1, and the next call replays step 2.
        /// </summary>
        public void OnPhoneNotify()
        {
            --m_PlayStepIndex;
        }

        /// <summary>
        /// Runs the action bound to the tone; a tone with no action is ignored.
        /// </summary>
        public void OnToneReceived(Int32 tone, Int32 connectionID)
        {
            try
            {
                m_Actions[tone].Handle(m_LnInfo, connectionID);
            }
            catch (KeyNotFoundException)
            {
                return;
            }
        }

        /// <summary>
        /// An empty menu does nothing. Otherwise it stops the line's playback and starts from step
        /// 0. m_LnInfo must already be set, because both Stop and the steps use it.
        /// </summary>
        public void Play()
        {
            if (m_Steps.Count == 0)
                return;

            this.Stop();

            m_PlayStepIndex = 0;
            m_Steps[0].Play(m_LnInfo);
            if (m_Steps[m_PlayStepIndex] is RecordConversationStep)
            {
                this.OnPlayFinished(m_LnInfo.m_id);
            }
        }

        public void Stop()
        {
            // Selects this menu's line first, so the stop applies to the playback on that line.
            m_LnInfo.m_AbtoPhone.SetCurrentLine(m_LnInfo.m_id);
            m_LnInfo.m_AbtoPhone.StopPlayback();
        }
    };

    /// <summary>
    /// Base of all steps, where every member is a default. Subclasses override Play to act on a
    /// line, DeepCopy to clone themselves, View to supply an editor and Value to show their
    /// setting.
    /// </summary>
    [Serializable]
    public class BaseStep : ISerializable
    {
        public BaseStep()
        {
        }

        public virtual void Play(SIPPhoneForm.LineInfo info)
        {
        }

        public BaseStep( SerializationInfo info, StreamingContext ctxt )
        {
        }

        public virtual void GetObjectData( SerializationInfo info, StreamingContext ctxt )
        {
        }

        public virtual BaseStep DeepCopy()
        {
            return new BaseStep();
        }

        public override string ToString()
        {
            return "Base Step";
        }

        public virtual StepView View
        {
            get
            {
                return null;
            }
        }

        public virtual string Value
        {
            get
            {
                return "";
            }
        }
    }

    [Serializable]
    public class PlayFileStep : BaseStep
    {
        protected string m_FileName = "";

        public PlayFileStep(string fileName)
        {
            m_FileName = fileName;
        }

        public string FileName
        {
            get
            {
                return m_FileName;
            }
        }

        /// <summary>
        /// Selects the line, then plays the stored path on it. A null line does nothing.
        /// </summary>
        public override void Play(SIPPhoneForm.LineInfo info)
        {
            if (info == null)
                return;

            info.m_AbtoPhone.SetCurrentLine(info.m_id);

            info.m_AbtoPhone.PlayFile(m_FileName);
        }

        public PlayFileStep( SerializationInfo info, StreamingContext ctxt )
            : base( info, ctxt )
        {
            m_FileName = info.GetString("FileName");
        }

        public override void GetObjectData( SerializationInfo info, StreamingContext ctxt )
        {
            base.GetObjectData(info, ctxt);
            info.AddValue("FileName", m_FileName);
        }

        public override BaseStep DeepCopy()
        {
            return new PlayFileStep(m_FileName);
        }

        public override string ToString()
        {
            return "Play File Step";
        }

        public override StepView View
        {
            get
            {
                return new MlSampleWindowCS_IVR.StepsViews.PlayFileStepView();
            }
        }

        public override string Value
        {
            get
            {
                return m_FileName;
            }
        }
    }

    /// <summary>
    /// Says one digit by playing a pre-synthesized wav from the shared speech directory. There is
    /// one file per digit, reused by every digit step.
    /// </summary>
    [Serializable]
    public class SayDigitStep : BaseStep
    {
        private static string[] m_files = new string[10]{
            "0.wav", "1.wav", "2.wav", "3.wav", "4.wav", "5.wav", "6.wav", "7.wav", "8.wav", "9.wav"
        };

        /// <summary>
        /// Must be 0 to 9, because it indexes m_files in both GenerateFile and Play. The editor
        /// limits input to that range.
        /// </summary>
        protected byte m_digit = 0xFF;

        public SayDigitStep(byte digit)
        {
            m_digit = digit;
            GenerateFile();
        }

        /// <summary>
        /// Creates the hidden directory if needed, then synthesizes the digit into a 44 kHz 16-bit
        /// mono wav unless that file already exists.
        /// </summary>
        private void GenerateFile()
        {
            if (!Directory.Exists(SayTextStep.m_directory))
            {
                DirectoryInfo dir = Directory.CreateDirectory(SayTextStep.m_directory);
                dir.Attributes = FileAttributes.Hidden | FileAttributes.Directory;
            }

            string fileName = SayTextStep.m_directory + '\\' + m_files[m_digit];
            if (File.Exists(fileName))
                return;


            SpeechLib.SpVoice voice = new SpeechLib.SpVoiceClass();
            SpeechLib.SpFileStream stream = new SpeechLib.SpFileStreamClass();

            stream.Format.Type = SpeechLib.SpeechAudioFormatType.SAFT44kHz16BitMono;
            stream.Open(fileName, SpeechLib.SpeechStreamFileMode.SSFMCreateForWrite, false);

            voice.AudioOutputStream = stream;
            voice.Speak(m_digit.ToString(), SpeechLib.SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak);
            stream.Close();
        }

        public override void Play(SIPPhoneForm.LineInfo info)
        {
            if (info == null)
                return;

            string fileName = SayTextStep.m_directory + '\\' + m_files[m_digit];

            info.m_AbtoPhone.SetCurrentLine(info.m_id);
            info.m_AbtoPhone.PlayFile(fileName);
        }

        public SayDigitStep(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        {
            // Regenerates the file, because Store deletes the speech directory after saving.
            m_digit = info.GetByte("Digit");
            GenerateFile();
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            base.GetObjectData(info, ctxt);
            info.AddValue("Digit", m_digit);
        }

        public override BaseStep DeepCopy()
        {
            return new SayDigitStep(m_digit);
        }

        public override string ToString()
        {
            return "Say Digit Step";
        }

        public override StepView View
        {
            get
            {
                return new SayDigitStepView();
            }
        }

        public override string Value
        {
            get
            {
                return m_digit.ToString();
            }
        }
    }

    /// <summary>
    /// Speaks arbitrary text by synthesizing it once into the shared directory and playing that
    /// file.
    /// </summary>
    [Serializable]
    public class SayTextStep : BaseStep
    {
        protected string m_fileName = "";
        protected string m_text = "";

        public SayTextStep(string text)
        {
            // Invalid characters are replaced, so the text "Press 1/2" becomes "Say Text Step -
            // Press 1_2.wav". Steps with the same text share one file.
            m_fileName = string.Format("{0} - {1}.wav", ToString(), text);
            foreach (char c in Path.GetInvalidFileNameChars())
                m_fileName = m_fileName.Replace(c, '_');
            m_text = text;
            GenerateFile();
        }

        private void GenerateFile()
        {
            if (!Directory.Exists(m_directory))
            {
                DirectoryInfo dir = Directory.CreateDirectory(m_directory);
                dir.Attributes = FileAttributes.Hidden | FileAttributes.Directory;
            }

            string fileName = m_directory + '\\' + m_fileName;
            if (File.Exists(fileName))
                return;

            // Empty text produces no file.
            if (m_text.Length == 0)
                return;

            SpeechLib.SpVoice voice = new SpeechLib.SpVoiceClass();
            SpeechLib.SpFileStream stream = new SpeechLib.SpFileStreamClass();

            stream.Format.Type = SpeechLib.SpeechAudioFormatType.SAFT44kHz16BitMono;
            stream.Open(fileName, SpeechLib.SpeechStreamFileMode.SSFMCreateForWrite, false);

            voice.AudioOutputStream = stream;
            voice.Speak(m_text, SpeechLib.SpeechVoiceSpeakFlags.SVSFDefault);
            stream.Close();
        }

        public override void Play(SIPPhoneForm.LineInfo info)
        {
            if (info == null)
                return;

            info.m_AbtoPhone.SetCurrentLine(info.m_id);
            info.m_AbtoPhone.PlayFile(m_directory + '\\' + m_fileName);
        }

        public SayTextStep(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        {
            // The saved file name is used as stored, not rebuilt from the text.
            m_fileName = info.GetString("FileName");
            m_text = info.GetString("Text");
            GenerateFile();
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            base.GetObjectData(info, ctxt);
            info.AddValue("FileName", m_fileName);
            info.AddValue("Text", m_text);
        }

        public override BaseStep DeepCopy()
        {
            return new SayTextStep(m_text);
        }

        public override string ToString()
        {
            return "Say Text Step";
        }

        public override StepView View
        {
            get
            {
                return new StepsViews.SayTextStepView();
            }
        }

        public override string Value
        {
            get
            {
                return m_text;
            }
        }

        /// <summary>
        /// Relative to the working directory; digit steps and MenuContainer.Store use it too.
        /// </summary>
        public static string m_directory = "temp";
    }

    /// <summary>
    /// Starts recording the call. VoiceMenu moves past this step at once.
    /// </summary>
    [Serializable]
    public class RecordConversationStep : BaseStep
    {
        public RecordConversationStep()
        {
        }

        public override void Play(SIPPhoneForm.LineInfo info)
        {
            if (info == null)
                return;

            // Uses the remote address and the local time. The time has hyphens, because Windows
            // file names cannot contain colons.
            string fileName = string.Format("{0} - {1:yyyy-MM-dd HH-mm-ss}.wav", info.m_connAddr, DateTime.Now);

            info.m_AbtoPhone.SetCurrentLine(info.m_id);
            info.m_AbtoPhone.StartRecording(fileName);
        }

        public RecordConversationStep(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        {
        }

        public override BaseStep DeepCopy()
        {
            return new RecordConversationStep();
        }

        public override string ToString()
        {
            return "Record Conversation Step";
        }

        public override StepView View
        {
            get
            {
                return new RecordConversationStepView();
            }
        }
    }

    /// <summary>
    /// Placeholder action that ignores tones and shows as "Not Set". Remove uses it in place of
    /// jumps to a deleted menu.
    /// </summary>
    [Serializable]
    public class BaseAction : ISerializable
    {
        public BaseAction()
        {
        }

        public virtual void Handle(SIPPhoneForm.LineInfo info, int connectionID)
        {

        }

        public BaseAction(SerializationInfo info, StreamingContext ctxt)
        {
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
        }

        public virtual BaseAction DeepCopy()
        {
            return new BaseAction();
        }

        public override string ToString()
        {
            return "Not Set";
        }
    }

    [Serializable]
    public class HangUpAction : BaseAction
    {
        protected VoiceMenu m_menu;

        public HangUpAction(VoiceMenu menu)
        {
            m_menu = menu;
        }

        /// <summary>
        /// Ends the call identified by connectionID. A null line does nothing.
        /// </summary>
        public override void Handle(SIPPhoneForm.LineInfo info, Int32 connectionID)
        {
            if (info == null)
                return;
            info.m_AbtoPhone.HangUp(connectionID);

        }

        public override BaseAction DeepCopy()
        {
            return new HangUpAction(m_menu);
        }

        public HangUpAction(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        {
            m_menu = (VoiceMenu)info.GetValue("Menu", typeof(VoiceMenu));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            base.GetObjectData(info, ctxt);
            info.AddValue("Menu", m_menu);
        }

        public override string ToString()
        {
            return "Hang Up";
        }
    }

    /// <summary>
    /// Jumps the line to a menu chosen by ID in the container given at construction.
    /// </summary>
    [Serializable]
    public class GoToMenuAction : BaseAction
    {
        protected int m_MenuID = -1;
        private MenuContainer m_Menus;
        private VoiceMenu m_Menu;

        public GoToMenuAction(int goToMenuID, MenuContainer menuContainer)
        {
            m_MenuID = goToMenuID;
            m_Menus = menuContainer;
        }

        public override void Handle(SIPPhoneForm.LineInfo info, Int32 connectionID)
        {
            // The target is deep-copied on first use by Handle or ToString, and that copy is
            // reused afterwards. If the target ID is missing, the tone has no effect.
            if (m_Menu == null)
            {
                VoiceMenu menu = m_Menus.GetMenu(m_MenuID);
                if (menu == null)
                    return;
                m_Menu = menu.DeepCopy();
            }

            // The copy becomes the line's current menu and is bound to the line before Play needs
            // it. The flag stops the old menu's repeat timer from replaying.
            info.m_voiceMenu = m_Menu;
            info.m_voiceMenu.m_LnInfo = info;
            m_Menu.m_goToMenu = true;
            m_Menu.Play();
        }

        public int GetMenuID
        {
            get
            {
                return m_MenuID;
            }
        }

        public VoiceMenu GetMenu
        {
            get
            {
                return m_Menu;
            }
        }

        public override BaseAction DeepCopy()
        {
            // Keeps the ID and container but not the cached copy, so the new action resolves the
            // target again.
            return new GoToMenuAction(m_MenuID, m_Menus);
        }

        public GoToMenuAction(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        {
            m_MenuID = info.GetInt32("MenuID");
            m_Menus = (MenuContainer)info.GetValue("Menus", typeof(MenuContainer));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            base.GetObjectData(info, ctxt);
            info.AddValue("MenuID", m_MenuID);
            info.AddValue("Menus", m_Menus);
        }

        /// <summary>
        /// Returns "Go To &lt;Main&gt;" for a target named Main, or "Go To Menu" when the ID is
        /// unresolved. Resolving here also fills Handle's cache.
        /// </summary>
        public override string ToString()
        {
            if (m_Menu == null)
            {
                VoiceMenu menu = m_Menus.GetMenu(m_MenuID);
                if (menu != null)
                    m_Menu = menu.DeepCopy();
            }

            if (m_Menu != null)
            {
                return string.Format("Go To <{0}>", m_Menu.m_Name);
            }
            else
                return "Go To Menu";
        }
    }
}
