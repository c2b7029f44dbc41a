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
               public System.DateTime m_callStartTime;
               public System.TimeSpan m_callDurationTime;
               public string m_dtmfStr = "";
               public SipPhoneLib.SipPhone m_AbtoPhone;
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
               m_MenuContainer.Load();
               FillMenuList();
               string missingFiles = m_MenuContainer.CheckAudioFiles();
               if (missingFiles != "")
                    System.Windows.Forms.MessageBox.Show("These audio files are missing:" + System.Environment.NewLine + missingFiles);
          }

          private void SIPPhoneForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
          {
               if (!m_MenuContainer.Store())
                    System.Windows.Forms.MessageBox.Show("Voice menus could not be stored");
          }

          /// <summary>
          /// listBoxMenus items and m_MenuIDs are kept parallel by index.
          /// </summary>
          private void FillMenuList()
          {
               listBoxMenus.Items.Clear();
               m_MenuIDs.Clear();
               foreach (System.Collections.Generic.KeyValuePair<int, VoiceMenu> keyValue in m_MenuContainer.m_Menus)
               {
                    listBoxMenus.Items.Add(keyValue.Value.m_Name);
                    m_MenuIDs.Add(keyValue.Key);
               }
          }

          private void buttonAdd_Click(object sender, System.EventArgs e)
          {
               VoiceMenu menu = new VoiceMenu();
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
     }
}
