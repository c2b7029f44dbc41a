/*
 * Checks the menu list and the editor through the form: starting, adding, editing with cancel and
 * OK, removing, moving steps, refusing input, browsing for a file, and storing on close. Menus are
 * built with AddMenu and the editor's own buttons, then read back from the container that Menus
 * returns and from listBoxMenus. Select picks a list row by menu name, which is how the Edit and
 * Remove handlers find their menu. Message returns the text of a message box raised during an
 * action, which is how refused input and missing files are checked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MlSampleWindowCS_IVR.Tests
{
    public class MenuTests : Ui
    {
        ListBox MenuList()
        {
            return Get<ListBox>(m_Form, "listBoxMenus");
        }

        void Select(string name)
        {
            // IndexOf gives -1 for an unknown name, which leaves nothing selected, so Edit and
            // Remove return early.
            MenuList().SelectedIndex = MenuList().Items.IndexOf(name);
        }

        [Fact]
        public void StartLoadsMenusAndNamesMissingAudioFiles()
        {
            // Stored to the file before the form starts, so Start loads it. greeting.wav does not
            // exist, so loading raises the missing-files message.
            MenuContainer stored = new MenuContainer();
            VoiceMenu menu = new VoiceMenu();
            menu.m_Name = "Welcome";
            menu.m_Steps.Add(new PlayFileStep("greeting.wav"));
            stored.Add(menu);
            Assert.True(stored.Store());

            string message = Message(() => Start());

            Assert.Contains("greeting.wav", message);
            Assert.Equal(new object[] { "Welcome" }, MenuList().Items.Cast<object>().ToArray());
        }

        [Fact]
        public void AddPutsTheEditedMenuIntoTheContainer()
        {
            Start();
            AddMenu(m_Form, "Main", editor =>
            {
                AddStep(editor, 1, 7m);
                AddStep(editor, 2, "Hello");
                AddStep(editor, 3, null);
                Get<ComboBox>(editor, "comboBoxSharp").SelectedIndex = 1;
            });
            // A second Add closed with button2 is cancelled and must leave only Main in the
            // container and in the list.
            Editor(() => Click(m_Form, "buttonAdd"), editor => Click(editor, "button2"));

            VoiceMenu menu = Menus(m_Form).DefaultMenu;
            Assert.Equal("Main", menu.m_Name);
            // Each step prints its kind and then its value. A recording step has an empty value,
            // hence the trailing space.
            Assert.Equal(new[] { "Say Digit Step 7", "Say Text Step Hello", "Record Conversation Step " },
                         menu.m_Steps.Select(step => step.ToString() + " " + step.Value));
            // Combo index 1 for '#' stores a HangUpAction under that key.
            Assert.IsType<HangUpAction>(menu.m_Actions['#']);
            Assert.Equal(new object[] { "Main" }, MenuList().Items.Cast<object>().ToArray());
        }

        [Fact]
        public void EditChangesTheMenuAndCancelRestoresIt()
        {
            Start();
            AddMenu(m_Form, "Main", editor => AddStep(editor, 1, 1m));
            // The id stays fixed across edits, so the menu is read back by it after each dialog.
            int id = Menus(m_Form).GetID(Menus(m_Form).DefaultMenu);

            Select("Main");
            Editor(() => Click(m_Form, "buttonEdit"), editor =>
            {
                Get<TextBox>(editor, "textBoxMenuName").Text = "Other";
                Click(editor, "buttonDel");
                // button2 cancels, so the rename and the deleted step are undone and the menu
                // keeps the name Main and its one step.
                Click(editor, "button2");
            });
            Assert.Equal("Main", Menus(m_Form).GetMenu(id).m_Name);
            Assert.Single(Menus(m_Form).GetMenu(id).m_Steps);

            // Its own name is no duplicate when the menu is edited.
            Select("Main");
            Editor(() => Click(m_Form, "buttonEdit"), editor =>
            {
                Get<CheckBox>(editor, "checkBoxRepeat").Checked = true;
                Get<TextBox>(editor, "textBoxRepeatTime").Text = "4";
                // OK keeps the changes made to the container's menu, so the new repeat time of 4
                // is read straight from it.
                Click(editor, "buttonOK");
            });
            Assert.Equal(4, Menus(m_Form).GetMenu(id).m_RepeatTime);
        }

        [Fact]
        public void RemoveTurnsGoToActionsAtTheMenuIntoNotSet()
        {
            Start();
            AddMenu(m_Form, "Target", editor => AddStep(editor, 1, 1m));
            AddMenu(m_Form, "Caller", editor =>
            {
                AddStep(editor, 1, 2m);
                Get<ComboBox>(editor, "comboBoxNumber1").SelectedIndex = 2;
            });
            // Caller's '1' key, set to combo index 2, goes to Target, which is the only other menu
            // at this point.
            VoiceMenu caller = Menus(m_Form).m_Menus.Values.Single(menu => menu.m_Name == "Caller");
            Assert.Equal("Go To <Target>", caller.m_Actions['1'].ToString());

            Select("Target");
            // Removing Target resets Caller's action in place, so it no longer names a removed
            // menu.
            Click(m_Form, "buttonRemove");

            Assert.Equal("Not Set", caller.m_Actions['1'].ToString());
            Assert.Equal(new object[] { "Caller" }, MenuList().Items.Cast<object>().ToArray());
        }

        [Fact]
        public void EditorMovesAndDeletesSteps()
        {
            Start();
            AddMenu(m_Form, "Main", editor =>
            {
                AddStep(editor, 1, 1m);
                AddStep(editor, 1, 2m);
                AddStep(editor, 1, 3m);
                ListBox steps = Get<ListBox>(editor, "listBoxSteps");
                steps.SelectedIndex = 0;
                // Trace: 1,2,3 becomes 2,1,3 after the first down, 2,3,1 after the second, and
                // 2,1,3 after up, with the moved step selected at index 1. Deleting index 0 then
                // leaves 1,3.
                Click(editor, "buttonDown");
                Click(editor, "buttonDown");
                Click(editor, "buttonUp");
                Assert.Equal(1, steps.SelectedIndex);
                steps.SelectedIndex = 0;
                Click(editor, "buttonDel");
                Assert.Equal(2, steps.Items.Count);
            });
            Assert.Equal(new[] { "1", "3" }, Menus(m_Form).DefaultMenu.m_Steps.Select(step => step.Value));
        }

        [Fact]
        public void EditorRefusesBadInput()
        {
            Start();
            AddMenu(m_Form, "Main", editor => AddStep(editor, 1, 1m));
            Editor(() => Click(m_Form, "buttonAdd"), editor =>
            {
                // The checks run in this order: no steps, empty name, duplicate name. Each message
                // is asserted before its cause is fixed, and an empty file name or text is refused
                // when adding the step.
                Assert.Equal("Menu has contain at least one step.", Message(() => Click(editor, "buttonOK")));
                Assert.Equal("File name is empty", Message(() => AddStep(editor, 0, "")));
                Assert.Equal("Text is empty", Message(() => AddStep(editor, 2, "")));
                AddStep(editor, 1, 5m);
                Assert.Equal("Menu's name is empty", Message(() => Click(editor, "buttonOK")));
                Get<TextBox>(editor, "textBoxMenuName").Text = "Main";
                Assert.Equal("Bad menu's name: Main already exist", Message(() => Click(editor, "buttonOK")));

                Get<CheckBox>(editor, "checkBoxRepeat").Checked = true;
                TextBox repeat = Get<TextBox>(editor, "textBoxRepeatTime");
                // Any non-number shows some message; only the wording for a negative value is
                // fixed.
                Assert.NotNull(Message(() => repeat.Text = "x"));
                Assert.Equal("Repeat time cannot be negative", Message(() => repeat.Text = "-2"));
                // Neither refused value reaches the menu, whose repeat time reads -1.
                Assert.Equal(-1, Get<VoiceMenu>(editor, "m_Menu").m_RepeatTime);
                Click(editor, "button2");
            });
            // Cancelling this editor adds nothing to the container.
            Assert.Single(Menus(m_Form).m_Menus);
        }

        [Fact]
        public void BrowseKeepsThePathOfTheChosenFile()
        {
            // A unique folder outside the working directory, so the test shows that the full path
            // is kept and not just the file name.
            string folder = Path.Combine(Path.GetTempPath(), "ivr-prompts-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            string wav = Path.Combine(folder, "greeting.wav");
            File.WriteAllBytes(wav, new byte[44]);
            Start();

            AddMenu(m_Form, "Main", editor =>
            {
                // The first control in the step panel is the file step's view; its second child
                // opens the file dialog.
                Control view = Get<Panel>(editor, "panelStep").Controls[0];
                OnForm("DialogForm", () => ((Button)view.Controls[1]).PerformClick(), dialog =>
                {
                    Control[] controls = dialog.Controls.Cast<Control>().ToArray();
                    // Types the path into the dialog's editable combo box and presses Open.
                    controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = wav;
                    controls.OfType<Button>().First(button => button.Text.Contains("Open")).PerformClick();
                });
                Click(editor, "buttonAdd");
            });

            Assert.Equal(wav, Menus(m_Form).DefaultMenu.m_Steps[0].Value);
            // An empty result means every file named by the menus exists.
            Assert.Equal("", Menus(m_Form).CheckAudioFiles());
        }

        [Fact]
        public void ClosingStoresTheMenusAndTheNextStartLoadsThem()
        {
            File.WriteAllBytes("hello.wav", new byte[44]);
            Start();
            AddMenu(m_Form, "Sub", editor => AddStep(editor, 1, 2m));
            AddMenu(m_Form, "Main", editor =>
            {
                AddStep(editor, 0, Path.GetFullPath("hello.wav"));
                AddStep(editor, 1, 5m);
                AddStep(editor, 2, "Hi");
                AddStep(editor, 3, null);
                Get<CheckBox>(editor, "checkBoxRepeat").Checked = true;
                Get<TextBox>(editor, "textBoxRepeatTime").Text = "3";
                Get<ComboBox>(editor, "comboBoxSharp").SelectedIndex = 1;
                Get<ComboBox>(editor, "comboBoxNumber1").SelectedIndex = 2;
            });
            // Describes every menu by key, name, repeat time, steps and actions, plus the default
            // id, so any field lost in storing changes the string.
            Func<MenuContainer, string> describe = container => string.Join("|", container.m_Menus.Select(pair =>
                pair.Key + pair.Value.m_Name + pair.Value.m_RepeatTime
                + string.Concat(pair.Value.m_Steps.Select(step => step + step.Value))
                + string.Concat(pair.Value.m_Actions.Select(action => (char)action.Key + action.Value.ToString()))))
                + "|default " + container.DefaultMenuID;
            string before = describe(Menus(m_Form));
            m_Form.Close();

            // The static default id is cleared before restarting, so the default compared
            // afterwards must come from what was loaded.
            VoiceMenu.m_DefaultID = -1;
            Start();
            Assert.Equal(before, describe(Menus(m_Form)));
            // After reloading, the list keeps the order in which the menus were added.
            Assert.Equal(new object[] { "Sub", "Main" }, MenuList().Items.Cast<object>().ToArray());

            File.Delete("VoiceMenus.ivr");
            // A folder with the file's name makes storing fail, so closing shows the failure
            // message.
            Directory.CreateDirectory("VoiceMenus.ivr");
            Assert.Equal("Voice menus could not be stored", Message(() => m_Form.Close()));
        }
    }
}
