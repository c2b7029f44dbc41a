/*
 * Runs a voice-menu answering service driven by the phone's events. Incoming calls are answered at
 * once, and every established call, incoming or dialled out, gets its own copy of the default menu
 * to play. Each line's state lives in m_Lines from CallEstablished until CallCleared, and tones
 * and play-finished events for that line are passed to its menu copy. Menus are loaded when the
 * form loads and stored on closing. The list box is rebuilt from the container after every add,
 * edit or remove, so its indexes keep matching m_MenuIDs. Ended calls go to m_CallStatusWriter,
 * which is saved on closing.
 */
namespace MlSampleWindowCS_IVR
{
     public partial class SIPPhoneForm : System.Windows.Forms.Form
     {
          /// <summary>
          /// One call on one line of the phone, and the voice menu that plays to it.
          /// </summary>
          public class LineInfo
          {
               public int m_id;
               public string m_connAddr;
               public bool m_bCalling;
               /// <summary>
               /// Set when the call is established; CallCleared subtracts it from the time of
               /// clearing to get m_callDurationTime.
               /// </summary>
               public System.DateTime m_callStartTime;
               public System.TimeSpan m_callDurationTime;
               /// <summary>
               /// Starts empty so each received tone can be appended as a char; pressing 1 and then
               /// * gives "1*".
               /// </summary>
               public string m_dtmfStr = "";
               public SipPhoneLib.SipPhone m_AbtoPhone;
               /// <summary>
               /// Null when there was no default menu at establishment; PlayFinished and
               /// ToneReceived then forward nothing.
               /// </summary>
               public VoiceMenu m_voiceMenu;
          }

          /// <summary>
          /// Separates the columns of callsLog.csv.
          /// </summary>
          public static string logFileSeparator = ",";

          public SIPPhoneForm()
          {
               InitializeComponent();
          }

          private void SIPPhoneForm_Load(object sender, System.EventArgs e)
          {
               // Created once the window has its handle, so that the phone can raise its events on
               // this thread.
               m_Phone = new SipPhoneLib.SipPhone(this);
               m_Phone.IncomingCall += Phone_IncomingCall;
               m_Phone.CallEstablished += Phone_CallEstablished;
               m_Phone.PlayFinished += Phone_PlayFinished;
               m_Phone.ToneReceived += Phone_ToneReceived;
               m_Phone.CallCleared += Phone_CallCleared;

               // Menus must be loaded before FillMenuList reads m_MenuContainer.m_Menus.
               m_MenuContainer.Load();
               FillMenuList();
               // An empty string means every audio file exists; otherwise the returned names are
               // shown in the message.
               string missingFiles = m_MenuContainer.CheckAudioFiles();
               if (missingFiles != "")
                    System.Windows.Forms.MessageBox.Show("These audio files are missing:" + System.Environment.NewLine + missingFiles);
          }

          private void SIPPhoneForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
          {
               // A failed store only shows a message, so closing is not cancelled and the call log
               // is still saved.
               if (!m_MenuContainer.Store())
                    System.Windows.Forms.MessageBox.Show("Voice menus could not be stored");
               m_CallStatusWriter.Save();
          }

          /// <summary>
          /// listBoxMenus items and m_MenuIDs are kept parallel by index.
          /// </summary>
          private void FillMenuList()
          {
               listBoxMenus.Items.Clear();
               m_MenuIDs.Clear();
               // A row's position in the list box is also its index into m_MenuIDs, which gives
               // the container key that Edit and Remove use.
               foreach (System.Collections.Generic.KeyValuePair<int, VoiceMenu> keyValue in m_MenuContainer.m_Menus)
               {
                    listBoxMenus.Items.Add(keyValue.Value.m_Name);
                    m_MenuIDs.Add(keyValue.Key);
               }
          }

          private void buttonAdd_Click(object sender, System.EventArgs e)
          {
               VoiceMenu menu = new VoiceMenu();
               // The editor works on a fresh menu, and the container is touched only when the
               // dialog returns OK, so Cancel leaves nothing behind.
               using (VoiceMenuEditorForm editor = new VoiceMenuEditorForm(menu, m_MenuContainer, false))
               {
                    if (editor.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                         return;
               }
               m_MenuContainer.Add(menu);
               FillMenuList();
          }

          private void buttonEdit_Click(object sender, System.EventArgs e)
          {
               if (listBoxMenus.SelectedIndex == -1)
                    return;
               int id = m_MenuIDs[listBoxMenus.SelectedIndex];
               // The editor changes the container's own menu, so a copy is put back on Cancel.
               VoiceMenu menu = m_MenuContainer.GetMenu(id);
               VoiceMenu original = menu.DeepCopy();
               using (VoiceMenuEditorForm editor = new VoiceMenuEditorForm(menu, m_MenuContainer, true))
               {
                    // On OK the edited menu is already in the container; the list is refilled
                    // either way because the name may have changed.
                    if (editor.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                         m_MenuContainer.UpdateMenu(original, id);
               }
               FillMenuList();
          }

          private void buttonRemove_Click(object sender, System.EventArgs e)
          {
               if (listBoxMenus.SelectedIndex == -1)
                    return;
               m_MenuContainer.Remove(m_MenuIDs[listBoxMenus.SelectedIndex]);
               FillMenuList();
          }

          private void buttonCall_Click(object sender, System.EventArgs e)
          {
               // An empty number is ignored. Line state for the new call is created later, when
               // CallEstablished fires.
               if (textBoxNumber.Text != "")
                    m_Phone.StartCall(textBoxNumber.Text);
          }

          private void Phone_IncomingCall(int lineId, string number)
          {
               // The ringing line is selected first because AnswerCall takes no line argument;
               // every incoming call is answered without asking.
               m_Phone.SetCurrentLine(lineId);
               m_Phone.AnswerCall();
          }

          /// <summary>
          /// The default menu is copied for the call, as GoToMenuAction copies its menu, and played.
          /// </summary>
          private void Phone_CallEstablished(int lineId, string number, bool calling)
          {
               LineInfo info = new LineInfo();
               info.m_id = lineId;
               info.m_connAddr = number;
               info.m_bCalling = calling;
               info.m_callStartTime = System.DateTime.Now;
               info.m_AbtoPhone = m_Phone;
               // The indexer replaces any earlier entry for the same line id, where Add would
               // throw.
               m_Lines[lineId] = info;

               VoiceMenu menu = m_MenuContainer.DefaultMenu;
               // Without a default menu the call stays connected and tracked in m_Lines, but
               // nothing plays.
               if (menu == null)
                    return;
               info.m_voiceMenu = menu.DeepCopy();
               // Gives the menu copy this line's info, including the phone in m_AbtoPhone.
               info.m_voiceMenu.m_LnInfo = info;
               info.m_voiceMenu.Play();
          }

          private void Phone_PlayFinished(int lineId)
          {
               LineInfo info;
               // Events for a line that is not in m_Lines, such as after CallCleared, are ignored.
               if (m_Lines.TryGetValue(lineId, out info) && info.m_voiceMenu != null)
                    info.m_voiceMenu.OnPlayFinished(lineId);
          }

          private void Phone_ToneReceived(int tone, int connectionID, int lineId)
          {
               LineInfo info;
               if (!m_Lines.TryGetValue(lineId, out info))
                    return;
               // The tone is recorded even when no menu plays, so the log still holds the keys
               // pressed.
               info.m_dtmfStr += (char)tone;
               if (info.m_voiceMenu != null)
                    info.m_voiceMenu.OnToneReceived(tone, connectionID);
          }

          private void Phone_CallCleared(int lineId)
          {
               LineInfo info;
               if (!m_Lines.TryGetValue(lineId, out info))
                    return;
               // The line is removed before logging so that later events for it are ignored. The
               // duration runs from establishment to now, so 10:00:00 to 10:00:42 gives 42
               // seconds. Calls that were never established are not logged.
               m_Lines.Remove(lineId);
               info.m_callDurationTime = System.DateTime.Now - info.m_callStartTime;
               m_CallStatusWriter.Add(info);
          }
     }
}
