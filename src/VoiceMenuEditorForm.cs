/*
 * Edits one VoiceMenu in a modal dialog: its name, repeat time, default-menu flag, ordered list of
 * steps and one action per keypad key (0-9, '*', '#'). The nested Translator holds fixed prototype
 * lists of actions and steps that fill the combo boxes, mapping a combo index to an object by
 * position and an object to an index by its ToString text. The event handlers write each change
 * straight into m_Menu, while the OK button only checks the step count and the name, sets the
 * default menu and sets DialogResult. The constructor must build controls, then the combo array,
 * then the Translator, before InitializeMenuComponent fills the controls, whose selection events
 * then write back into the menu.
 */
namespace MlSampleWindowCS_IVR
{
     public partial class VoiceMenuEditorForm : System.Windows.Forms.Form
     {
          // *** Классы, вспомогательные для VoiceMenuEditorForm ***
          private class Translator
          {
               /// <summary>
               /// Position in this list equals the item index in every key combo box, because
               /// InitializeActions adds this same array to each of them in order.
               /// </summary>
               private System.Collections.Generic.List<BaseAction> m_Actions = new System.Collections.Generic.List<BaseAction>();
               private System.Collections.Generic.List<BaseStep> m_Steps = new System.Collections.Generic.List<BaseStep>();
               private MenuContainer m_MenuContainer;

               /// <summary>
               /// Action order: index 0 a plain BaseAction, 1 a HangUpAction bound to the edited
               /// menu, then one GoToMenuAction per container menu in enumeration order; step
               /// order: play file, say digit, say text, record conversation.
               /// </summary>
               public Translator(MenuContainer menuContainer, VoiceMenu menu, bool editMode)
               {
                    m_MenuContainer = menuContainer;
                    m_Actions.Add(new BaseAction());
                    m_Actions.Add(new HangUpAction(menu));
                    foreach (System.Collections.Generic.KeyValuePair<int, VoiceMenu> keyValue in m_MenuContainer.m_Menus)
                         m_Actions.Add(new GoToMenuAction(keyValue.Key, m_MenuContainer));
                    m_Steps.Add(new PlayFileStep("#NONE#"));
                    m_Steps.Add(new SayDigitStep(0));
                    m_Steps.Add(new SayTextStep(""));
                    m_Steps.Add(new RecordConversationStep());
               }

               /// <summary>
               /// Builds a new array from the list on each call.
               /// </summary>
               public System.Object[] Actions
               {
                    get
                    {
                         return m_Actions.ToArray();
                    }
               }

               public System.Object[] Steps
               {
                    get
                    {
                         return m_Steps.ToArray();
                    }
               }

               /// <summary>
               /// Linear search on ToString text; the first match wins, so two prototypes with
               /// equal text always resolve to the lower index, and no match gives -1.
               /// </summary>
               private int GetIndex(System.Object[] objects, string searchString)
               {
                    for (int i = 0; i < objects.Length; ++i)
                         if (objects[i].ToString() == searchString)
                              return i;
                    return -1;
               }

               public int GetIndex(BaseAction action)
               {
                    return GetIndex(Actions, action.ToString());
               }

               public int GetIndex(BaseStep step)
               {
                    return GetIndex(Steps, step.ToString());
               }

               /// <summary>
               /// Any index outside the list, including -1 for "no selection", yields null.
               /// </summary>
               public BaseAction GetAction(int index)
               {
                    if (-1 < index && index < m_Actions.Count)
                         return m_Actions[index];
                    return null;
               }

               public BaseStep GetStep(int index)
               {
                    if (-1 < index && index < m_Steps.Count)
                         return m_Steps[index];
                    return null;
               }
          }
          
          // *** События формы ***

          public VoiceMenuEditorForm(VoiceMenu menu, MenuContainer menuContainer, bool editMode)
          {
               // Must run first so the combo box fields exist before InitializeComboBoxesArray
               // captures them.
               InitializeComponent();

               m_EditMode = editMode;
               InitializeComboBoxesArray();

               m_Menu = menu;
               m_MenuContainer = menuContainer;
               // Created before InitializeMenuComponent, which fills the step and key combo boxes
               // from it.
               m_Translator = new Translator(m_MenuContainer, m_Menu, m_EditMode);
               InitializeMenuComponent();
          }

          private void buttonOK_Click(object sender, System.EventArgs e)
          {
               // The step count is checked before the name, so an empty menu is rejected whatever
               // its name.
               if (m_Menu.m_Steps.Count == 0)
               {
                    System.Windows.Forms.MessageBox.Show("Menu has contain at least one step.");
                    return;
               }

               try
               {
                    string name = textBoxMenuName.Text;
                    if (name == "")
                         throw new System.Exception("Menu's name is empty");
                    // Counts container menus carrying the same name: edit mode accepts one match,
                    // create mode none. Example: name "Main" present once gives count 1, accepted
                    // when editing, rejected when creating.
                    int count = 0;
                    foreach (System.Collections.Generic.KeyValuePair<int, VoiceMenu> keyValue in m_MenuContainer.m_Menus)
                    {
                         if (name == keyValue.Value.m_Name)
                              ++count;
                    }
                    if ((m_EditMode && (count > 1)) || (!m_EditMode && count > 0))
                         throw new System.Exception(string.Format("Bad menu's name: {0} already exist", name));
               }
               catch(System.Exception exception)
               {
                    // Returning here leaves DialogResult unset, so the dialog stays open with
                    // focus on the name box.
                    System.Windows.Forms.MessageBox.Show(exception.Message);
                    textBoxMenuName.Select();
                    return;
               }

               if (radioButtonDefaultMenu.Checked)
               {
                    int id = m_MenuContainer.GetID(m_Menu);
                    // When GetID finds no ID for this menu (-1), the container's NextID is used
                    // instead.
                    m_MenuContainer.DefaultMenuID = (id != -1) ? id : m_MenuContainer.NextID;
               }
               DialogResult = System.Windows.Forms.DialogResult.OK;
          }

          private void InitializeComboBoxesArray()
          {
               // Indexes 0-9 hold the digit keys and 10, 11 hold '*' and '#'; each box's Tag
               // carries its key character, which GetComboBox and
               // comboBoxNumbers_SelectedIndexChanged read.
               m_ComboBoxes = new System.Windows.Forms.ComboBox[]{comboBoxNumber0,
                                                                  comboBoxNumber1,
                                                                  comboBoxNumber2,
                                                                  comboBoxNumber3,
                                                                  comboBoxNumber4,
                                                                  comboBoxNumber5,
                                                                  comboBoxNumber6,
                                                                  comboBoxNumber7,
                                                                  comboBoxNumber8,
                                                                  comboBoxNumber9,
                                                                  comboBoxStar,
                                                                  comboBoxSharp};
          }

          private void InitializeMenuComponent()
          {
               textBoxMenuName.Text = m_Menu.m_Name;
               int menuID = m_MenuContainer.GetID(m_Menu);
               // The default radio is preset when this menu already is the default or when the
               // container has no menus.
               if (menuID == m_MenuContainer.DefaultMenuID || m_MenuContainer.m_Menus.Count == 0)
                    radioButtonDefaultMenu.Checked = true;
               // A repeat time of -1 means no repeat; changing Checked fires
               // checkBoxRepeat_CheckedChanged, which writes m_RepeatTime again.
               if (m_Menu.m_RepeatTime == -1)
                    checkBoxRepeat.Checked = textBoxRepeatTime.Enabled = false;
               else
               {
                    // Setting Text fires textBoxRepeatTime_TextChanged, which parses it back into
                    // m_RepeatTime.
                    textBoxRepeatTime.Text = m_Menu.m_RepeatTime.ToString();
                    checkBoxRepeat.Checked = textBoxRepeatTime.Enabled = true;
               }

               comboBoxSteps.Items.AddRange(m_Translator.Steps);
               // Selecting index 0 fires comboBoxSteps_SelectedIndexChanged, which puts the first
               // step's view into panelStep.
               comboBoxSteps.SelectedIndex = 0;
               foreach (BaseStep step in m_Menu.m_Steps)
               {
                    // Produces the same "Step N - Name - 'Value'" row text that MoveStepLists,
                    // buttonDeleteStep_Click and buttonAdd_Click build.
                    string text = string.Format("{0} - '{1}'", step.ToString(), step.Value);
                    listBoxSteps.Items.Add(string.Format("Step {0} - {1}",
                                                         listBoxSteps.Items.Count,
                                                         text));
               }
               // Selecting the first row fires listBoxSteps_SelectedIndexChanged, which enables
               // the Up, Down and Del buttons as fitting.
               if (listBoxSteps.Items.Count != 0)
                    listBoxSteps.SelectedIndex = 0;

               InitializeActions();
               if (m_EditMode)
               {
                    // The pairs are copied first because each SelectedIndex assignment below fires
                    // comboBoxNumbers_SelectedIndexChanged, which writes into m_Menu.m_Actions
                    // while the loop runs.
                    System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, BaseAction>> actions = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, BaseAction>>();
                    foreach (System.Collections.Generic.KeyValuePair<int, BaseAction> keyValue in m_Menu.m_Actions)
                         actions.Add(new System.Collections.Generic.KeyValuePair<int, BaseAction>(keyValue.Key, keyValue.Value));

                    for (int i = 0; i < actions.Count; ++i)
                    {
                         // Keys are character codes ('0' is 48, '*' is 42, '#' is 35), matched
                         // against each box's Tag character.
                         System.Windows.Forms.ComboBox comboBox = GetComboBox(actions[i].Key);
                         // An action whose text matches no prototype gets -1, which clears the
                         // box's selection.
                         int index = m_Translator.GetIndex(actions[i].Value);

                         comboBox.SelectedIndex = index;
                    }
               }
               else
               {
                    // A new menu gets index 0, the plain BaseAction, on every key; each assignment
                    // stores it through comboBoxNumbers_SelectedIndexChanged.
                    foreach (System.Windows.Forms.ComboBox comboBox in m_ComboBoxes)
                         comboBox.SelectedIndex = 0;
               }
          }

          /// <summary>
          /// Returns null when no box's Tag character has the code id.
          /// </summary>
          private System.Windows.Forms.ComboBox GetComboBox(int id)
          {
               foreach (System.Windows.Forms.ComboBox comboBox in m_ComboBoxes)
                    if (id == System.Convert.ToChar(comboBox.Tag))
                         return comboBox;
               return null;
          }

          private void InitializeActions()
          {
               System.Object[] actions = m_Translator.Actions;
                   
               foreach (System.Windows.Forms.ComboBox comboBox in m_ComboBoxes)
                    comboBox.Items.AddRange(actions);
          }

          private void checkBoxRepeat_CheckedChanged(object sender, System.EventArgs e)
          {
               // Unchecking stores -1; checking re-parses the current text by calling the text
               // handler directly, so the shown value is restored.
               textBoxRepeatTime.Enabled = checkBoxRepeat.Checked;
               if (!checkBoxRepeat.Checked)
               {
                    m_Menu.m_RepeatTime = -1;
                    return;
               }
               textBoxRepeatTime_TextChanged(new System.Object(), new System.EventArgs());
          }

          private void textBoxRepeatTime_TextChanged(object sender, System.EventArgs e)
          {
               try
               {
                    // Convert.ToInt32 throws on empty, non-numeric or out-of-range text, leaving
                    // the previous m_RepeatTime in place.
                    m_Menu.m_RepeatTime = System.Convert.ToInt32(textBoxRepeatTime.Text);
                    if (m_Menu.m_RepeatTime < 0)
                    {
                         // A negative entry is stored as -1 before the error is shown; for example
                         // "-5" leaves m_RepeatTime at -1.
                         m_Menu.m_RepeatTime = -1;
                         throw new System.Exception("Repeat time cannot be negative");
                    }
               }
               catch(System.Exception exception)
               {
                    System.Windows.Forms.MessageBox.Show(exception.Message);
                    textBoxRepeatTime.Select();
                    return;
               }
          }

          private void comboBoxNumbers_SelectedIndexChanged(object sender, System.EventArgs e)
          {
               System.Windows.Forms.ComboBox comboBox = sender as System.Windows.Forms.ComboBox;
               if (comboBox == null)
                    return;

               // Stores the shared prototype object itself under the key's character code, e.g.
               // '#' becomes key 35; a selection of -1 stores null.
               BaseAction action = m_Translator.GetAction(comboBox.SelectedIndex);
               int key = System.Convert.ToChar(comboBox.Tag);
               m_Menu.m_Actions[key] = action;
          }

          private void listBoxSteps_SelectedIndexChanged(object sender, System.EventArgs e)
          {
               int selectedIndex = listBoxSteps.SelectedIndex;
               if (selectedIndex == -1)
               {
                    buttonDel.Enabled = buttonUp.Enabled = buttonDown.Enabled = false;
                    toolTip1.SetToolTip(listBoxSteps, "");
                    return;
               }
               // The tooltip shows the full text of the selected row.
               toolTip1.SetToolTip(listBoxSteps, listBoxSteps.SelectedItem.ToString());
               // Up is disabled on the first row and Down on the last, matching the guards in
               // buttonUpStep_Click and buttonDownStep_Click.
               buttonUp.Enabled = (selectedIndex != 0);
               buttonDown.Enabled = (selectedIndex != listBoxSteps.Items.Count - 1);
               buttonDel.Enabled = true;
          }

          private void comboBoxSteps_SelectedIndexChanged(object sender, System.EventArgs e)
          {
               int selectedIndex = comboBoxSteps.SelectedIndex;
               // Replaces whatever view was in the panel with the view of the chosen step
               // prototype, then starts it.
               StepsViews.StepView item = m_Translator.GetStep(selectedIndex).View;

               panelStep.Controls.Clear();
               panelStep.Controls.Add(item);
               item.Start();
          }
          
          private void buttonDownStep_Click(object sender, System.EventArgs e)
          {
               if (listBoxSteps.SelectedIndex == listBoxSteps.Items.Count - 1)
                    return;

               MoveStepLists(1);
          }

          private void buttonUpStep_Click(object sender, System.EventArgs e)
          {
               if (listBoxSteps.SelectedIndex == 0)
                    return;

               MoveStepLists(-1);
          }

          /// <summary>
          /// move is +1 or -1; the row and the step at the same index move together, keeping the
          /// list box and m_Menu.m_Steps parallel.
          /// </summary>
          private void MoveStepLists(int move)
          {
               int index = listBoxSteps.SelectedIndex;
               string step = listBoxSteps.Items[index].ToString();

               listBoxSteps.Items.RemoveAt(index);
               listBoxSteps.Items.Insert(index + move, step);

               System.Collections.Generic.List<BaseStep> steps = m_Menu.m_Steps;
               BaseStep value = steps[index];
               
               steps.RemoveAt(index);
               steps.Insert(index + move, value);
               // Every row is renumbered because the two swapped rows change their "Step N"
               // labels. Example: moving index 2 up puts that step at index 1 and relabels it
               // "Step 1".
               for (int i = 0; i < steps.Count; ++i)
                    listBoxSteps.Items[i] = string.Format("Step {0} - {1} - '{2}'", i, steps[i].ToString(), steps[i].Value);

               // Reselecting fires listBoxSteps_SelectedIndexChanged, which refreshes the Up and
               // Down states for the new position.
               listBoxSteps.SelectedIndex = index + move;
          }

          private void buttonDeleteStep_Click(object sender, System.EventArgs e)
          {
               if (listBoxSteps.SelectedIndex == -1 || listBoxSteps.Items.Count == 0)
                    return;
               int selectedIndex = listBoxSteps.SelectedIndex;

               m_Menu.m_Steps.RemoveAt(selectedIndex);
               listBoxSteps.Items.RemoveAt(selectedIndex);
               // Rows after the removed one are renumbered to stay equal to their step indexes.
               for (int i = 0; i < m_Menu.m_Steps.Count; ++i)
                    listBoxSteps.Items[i] = string.Format("Step {0} - {1} - '{2}'", i, m_Menu.m_Steps[i].ToString(), m_Menu.m_Steps[i].Value);
               // Selection stays at the same index unless the last row was removed, then moves up
               // one; e.g. with 3 steps, deleting index 2 selects 1, and deleting the only step
               // sets -1 and disables the buttons.
               listBoxSteps.SelectedIndex = selectedIndex != m_Menu.m_Steps.Count ? selectedIndex : selectedIndex - 1;
          }

          private void textBoxMenuName_TextChanged(object sender, System.EventArgs e)
          {
               // The name is written live, so buttonOK_Click compares against the container using
               // the current text.
               m_Menu.m_Name = textBoxMenuName.Text;
          }

          private void buttonAdd_Click(object sender, System.EventArgs e)
          {
               // The value comes from the view that comboBoxSteps_SelectedIndexChanged placed in
               // panelStep.Controls[0]; each kind with a value builds a new step, so the prototype
               // is not added itself.
               int index = comboBoxSteps.SelectedIndex;
               BaseStep step = m_Translator.GetStep(index);
               if (step is PlayFileStep)
               {
                    System.String name = (panelStep.Controls[0] as StepsViews.StepView).Result().ToString();
                    if (name == "")
                    {
                         System.Windows.Forms.MessageBox.Show("File name is empty");
                         return;
                    }
                    step = new PlayFileStep(name);
                    m_Menu.m_Steps.Add(step);
               }
               else if (step is SayDigitStep)
               {
                    // The say-digit view's result is narrowed to a byte before building the step.
                    byte number = (byte)(panelStep.Controls[0] as StepsViews.SayDigitStepView).Result();
                    step = new SayDigitStep(number);
                    m_Menu.m_Steps.Add(step);
               }
               else if (step is SayTextStep)
               {
                    System.String text = (panelStep.Controls[0] as StepsViews.StepView).Result().ToString();
                    if (text == "")
                    {
                         System.Windows.Forms.MessageBox.Show("Text is empty");
                         return;
                    }
                    step = new SayTextStep(text);
                    m_Menu.m_Steps.Add(step);
               }
               else
                    m_Menu.m_Steps.Add(step.DeepCopy());
               // The row number is the count before adding, which equals the new step's index in
               // m_Menu.m_Steps.
               listBoxSteps.Items.Add(string.Format("Step {0} - {1} - '{2}'",
                                                    listBoxSteps.Items.Count,
                                                    step.ToString(),
                                                    step.Value));
               listBoxSteps.SelectedIndex = listBoxSteps.Items.Count - 1;
          }
     }
}
