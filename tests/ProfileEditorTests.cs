/*
 * Exercises the profile editor's FormMain and its child dialogs in-process against a Rig. Private
 * handlers are called by name through Modal, and modal windows are answered through Modal.Run,
 * Modal.MessageBox and Modal.MessageBoxes. Profile items are either typed into the FormItem dialog
 * by WithItemDialog or written straight through the API by AddItems, then checked both in the API
 * and in the form's list. The m_bItemAddedOrModified flag on the form's item dialog carries the
 * unsaved-changes state. Dispose clears it before closing so that Close raises no save prompt, and
 * tests reset it wherever an assertion depends on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ProfileEditor;
using Xunit;

namespace ActiveDjConsoleNetApi.Tests
{
    /// <summary>
    /// What the profile editor offers, through FormMain and its dialogs as the program runs
    /// them. Modal windows are answered by Modal.
    /// </summary>
    public class ProfileEditorTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run in textual order, so the rig exists before FormMain is
        /// constructed.
        /// </summary>
        readonly Rig rig = new Rig();
        /// <summary>
        /// Not readonly because StartListsTheDevices replaces it with a form built after the ports
        /// file is emptied.
        /// </summary>
        FormMain form = new FormMain();

        public ProfileEditorTests()
        {
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Cleared first: with the flag set, Close shows the unsaved-changes prompt, as
            // UnsavedChangesPromptOnExitAndDisconnect shows, and nothing here would answer it.
            Item.m_bItemAddedOrModified = false;
            form.Close();
            form.Dispose();
            rig.Dispose();
        }

        ActiveDjConsoleNetApi Api { get { return Modal.Field<ActiveDjConsoleNetApi>(form, "m_djConsole"); } }
        /// <summary>
        /// The form holds one item dialog instance, and its modified flag is read and written
        /// through this property.
        /// </summary>
        FormItem Item { get { return Modal.Field<FormItem>(form, "m_frmItem"); } }
        /// <summary>
        /// Items are read in display order. Under the All types filter each entry carries a type
        /// label between name and description; the single-type filters leave it out.
        /// </summary>
        string[] List { get { return form.ListItems.Items.Cast<string>().ToArray(); } }

        void Connect()
        {
            // Checking the box is what connects, and IsConnected confirms the connection took.
            form.CheckConnect.Checked = true;
            short input = 0, output = 0;
            Assert.True(Api.MidiDjConsole.IsConnected(ref input, ref output));
        }

        /// <summary>
        /// Runs an action that shows the item dialog, fills it with the given step and answers the
        /// message boxes it shows; returns their texts.
        /// </summary>
        List<string> WithItemDialog(Action show, Action<FormItem> fill)
        {
            var messages = new List<string>();
            Modal.Run(show, f =>
            {
                // The item dialog is recognised by its type. Every fill step here ends with OK or
                // Cancel, which closes it; any other window is taken as a message box, and its
                // text is kept before it is closed.
                if (f is FormItem) fill((FormItem)f);
                else
                {
                    messages.Add(Modal.Text(f));
                    f.Close();
                }
            });
            return messages;
        }

        void AddItems()
        {
            // Six items of five types are written straight into the profile, bypassing the dialog,
            // so no connection is needed. Cue gets no MIDI command.
            var c = Api.MidiDjConsole;
            c.ProfileItemAdd("Play", enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON, "Play deck", "");
            // Pressed and released commands, channel, then pressed and released data, in the order
            // EditRemoveAndRemoveAll reads them back from the dialog.
            c.ProfileButtonMidiCommandSet("Play", 0x90, 0x80, 0, 0x3C, 0x3C);
            c.ProfileItemAdd("Deck", enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON_WITH_LED, "Deck switch", "");
            // Deck's blink command is 0, which OutputTestWindow relies on when it expects native
            // blinking to be disabled for Deck.
            c.ProfileLedMidiCommandSet("Deck", 0x90, 0x80, 0, 1, 0x20, 0x20, 0);
            c.ProfileItemAdd("Volume", enumDjConsoleItemType.DJC_ITEM_TYPE_RANGE, "Volume deck", "");
            c.ProfileRangeMidiCommandSet("Volume", 0xB0, 0, 0x07);
            c.ProfileItemAdd("Sync", enumDjConsoleItemType.DJC_ITEM_TYPE_LED, "Sync led", "");
            // Sync's values are what OutputTestWindow expects to be sent: on 90 30, off 80 30 and
            // native blink 91 31.
            c.ProfileLedMidiCommandSet("Sync", 0x90, 0x80, 0x91, 0, 0x30, 0x30, 0x31);
            c.ProfileItemAdd("Track", enumDjConsoleItemType.DJC_ITEM_TYPE_DISPLAY, "Track number", "");
            c.ProfileDisplayMidiCommandSet("Track", 0xB0, 0, 0x48);
            c.ProfileItemAdd("Cue", enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON, "Cue deck", "");
            // A radio button raises CheckedChanged only on a change, so the handler is called
            // directly to rebuild the list even if All types was already checked.
            form.OptionAllTypes.Checked = true;
            Modal.Call(form, "OptionAllTypes_CheckedChanged");
        }

        [Fact]
        public void StartListsTheDevices()
        {
            Assert.Equal(new object[] { "Console" }, form.ComboMidiInputs.Items.Cast<object>());
            Assert.Equal(new object[] { "Console", "Synth" }, form.ComboMidiOutputs.Items.Cast<object>());
            Assert.Equal(0, form.ComboMidiInputs.SelectedIndex);

            // With the ports file emptied and the rig reloaded there are no devices. A form built
            // afterwards shows a placeholder output entry and disables the input list.
            File.WriteAllText(rig.PortsFile, "");
            rig.Reload();
            Item.m_bItemAddedOrModified = false;
            form.Close();
            form = new FormMain();
            form.Show();
            Assert.Equal(new object[] { "None available" }, form.ComboMidiOutputs.Items.Cast<object>());
            Assert.False(form.ComboMidiInputs.Enabled);
        }

        [Fact]
        public void ConnectAndDisconnect()
        {
            Connect();
            Assert.Equal("Disconnect DJ Console", form.CheckConnect.Text);
            // The input id is captured while connected, because the check after disconnecting
            // needs the id that was open.
            short input = Modal.Field<short>(form, "m_nIdInputDevice");
            form.CheckConnect.Checked = false;
            short a = 0, b = 0;
            Assert.False(Api.MidiDjConsole.IsConnected(ref a, ref b));
            Assert.False(Api.MidiDevices.IsOpened(input));

            // Output index 1 is Synth, whose name does not match the Console input. Connecting
            // then shows two messages, leaves the box unchecked and leaves the output closed.
            form.ComboMidiOutputs.SelectedIndex = 1;
            var messages = Modal.MessageBoxes(() => form.CheckConnect.Checked = true);
            Assert.StartsWith("The name of the selected input device doesn't match", messages[0]);
            Assert.Equal("Failure opening the DJ console I/O", messages[1]);
            Assert.False(form.CheckConnect.Checked);
            Assert.False(Api.MidiDevices.IsOpened(Modal.Field<short>(form, "m_nIdOutputDevice")));
        }

        [Fact]
        public void AddItemsTypedAndDetected()
        {
            Connect();
            WithItemDialog(() => Modal.Call(form, "CommandAddItem_Click"), item =>
            {
                item.TextName.Text = "Play";
                item.TextDescription.Text = "Play deck";
                // Pressing and releasing a console button fills the dialog. Waiting for the
                // released command ensures both events are handled before OK is clicked.
                rig.Send("90 3C 7F");
                rig.Send("80 3C 00");
                Assert.True(Rig.WaitFor(() => item.TextButtonCommandReleased.Text == "80"));
                item.CommandOK.PerformClick();
            });
            short a = 0, b = 0, ch = 0, d = 0, e = 0;
            Api.MidiDjConsole.ProfileButtonMidiCommandGet("Play", ref a, ref b, ref ch, ref d, ref e);
            Assert.Equal(new short[] { 0x90, 0x80, 0, 0x3C, 0x3C }, new[] { a, b, ch, d, e });
            // Adding a button switches the filter to Buttons, so the entry is shown without a type
            // label, and the profile is marked modified.
            Assert.Equal(new[] { "0 - Play - Play deck" }, List);
            Assert.True(form.OptionButtons.Checked);
            Assert.True(Item.m_bItemAddedOrModified);

            WithItemDialog(() => Modal.Call(form, "mnuItemsAddNew_Click"), item =>
            {
                item.TextName.Text = "Sync";
                // ComboType indices follow enumDjConsoleItemType values, so the enum value is cast
                // to pick the type.
                item.ComboType.SelectedIndex = (int)enumDjConsoleItemType.DJC_ITEM_TYPE_LED;
                // The hex fields accept a 0x prefix and lower case, and fields left empty read as
                // 0. The result is on 90, blink 91, on data 3A and every other value 0.
                item.TextLedCommandOn.Text = "90";
                item.TextLedCommandBlink.Text = "0x91";
                item.TextLedDataOn.Text = "3a";
                item.CommandOK.PerformClick();
            });
            short f = 0, g = 0;
            Api.MidiDjConsole.ProfileLedMidiCommandGet("Sync", ref a, ref b, ref ch, ref d, ref e, ref f, ref g);
            Assert.Equal(new short[] { 0x90, 0, 0x91, 0, 0x3A, 0, 0 }, new[] { a, b, ch, d, e, f, g });
            // The list has switched to the LED filter. Sync has no description, so its entry ends
            // with the separator.
            Assert.Equal(new[] { "0 - Sync - " }, List);
        }

        [Fact]
        public void ItemDialogRefusesBadNamesAndNumbers()
        {
            AddItems();
            // Cleared so that the final assertion shows a cancelled dialog sets nothing.
            Item.m_bItemAddedOrModified = false;
            var messages = WithItemDialog(() => Modal.Call(form, "CommandAddItem_Click"), item =>
            {
                // Without a connection, the dialog warns that values must be entered by hand. Each
                // refused OK adds one message and keeps the dialog open: first an empty name, then
                // a duplicate name.
                item.CommandOK.PerformClick();
                Assert.True(item.Visible);
                item.TextName.Text = "Play";
                item.CommandOK.PerformClick();
                Assert.True(item.Visible);
                item.TextName.Text = "Pitch";
                item.ComboType.SelectedIndex = (int)enumDjConsoleItemType.DJC_ITEM_TYPE_RANGE;
                // '1G' is not hex and '100' exceeds FF, so each gets its own refusal.
                item.TextRangeControlCode.Text = "1G";
                item.CommandOK.PerformClick();
                item.TextRangeControlCode.Text = "100";
                item.CommandOK.PerformClick();
                Assert.True(item.Visible);
                item.CommandCancel.PerformClick();
            });
            Assert.Equal(new[] {
                "No DJ Console is currently connected: in this situation you will have to enter MIDI values manually",
                "Please, assign a name to the item",
                "The profile already has an item named 'Play': please, choose another name",
                "Please, enter a hexadecimal value from 00 to FF instead of '1G'",
                "Please, enter a hexadecimal value from 00 to FF instead of '100'" }, messages);
            // Cancelling after the refusals adds nothing to the profile and leaves the modified
            // flag clear.
            Assert.False(Api.MidiDjConsole.ProfileItemExistsByName("Pitch"));
            Assert.False(Item.m_bItemAddedOrModified);
        }

        [Fact]
        public void ItemDialogDetectsTheValuesOfTheChosenType()
        {
            Connect();
            WithItemDialog(() => Modal.Call(form, "CommandAddItem_Click"), item =>
            {
                item.TextName.Text = "Volume";
                item.ComboType.SelectedIndex = (int)enumDjConsoleItemType.DJC_ITEM_TYPE_RANGE;
                // B2 07 20 is a control change on channel 2. The dialog splits it into command B0,
                // channel 02 and control code 07.
                rig.Send("B2 07 20");
                Assert.True(Rig.WaitFor(() => item.TextRangeControlCode.Text == "07"));
                Assert.Equal("B0", item.TextRangeCommand.Text);
                Assert.Equal("02", item.TextRangeChannel.Text);
                // A button's third event gives the pressed values again.
                item.ComboType.SelectedIndex = (int)enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON;
                rig.Send("90 3C 7F");
                rig.Send("90 3C 00");
                rig.Send("90 3D 7F");
                // Pressed data follows the third message, 3D, while released data keeps 3C from
                // the second, so a note-on with velocity 0 is taken as the release.
                Assert.True(Rig.WaitFor(() => item.TextButtonDataPressed.Text == "3D"));
                Assert.Equal("3C", item.TextButtonDataReleased.Text);
                item.CommandCancel.PerformClick();
            });
            // Cancel discards the detected item.
            Assert.False(Api.MidiDjConsole.ProfileItemExistsByName("Volume"));
        }

        [Fact]
        public void EditRemoveAndRemoveAll()
        {
            AddItems();
            // Double-clicking the first entry opens it for editing with the name read-only.
            // Changing the released data to 3D makes the reverse lookup find Play by the new
            // command set.
            form.ListItems.SelectedIndex = 0;
            WithItemDialog(() => Modal.Call(form, "ListItems_DoubleClick"), item =>
            {
                Assert.Equal("Play", item.TextName.Text);
                Assert.True(item.TextName.ReadOnly);
                Assert.Equal("90", item.TextButtonCommandPressed.Text);
                Assert.Equal("3C", item.TextButtonDataReleased.Text);
                item.TextDescription.Text = "Start deck";
                item.TextButtonDataReleased.Text = "3D";
                item.CommandOK.PerformClick();
            });
            Assert.Equal("0 - Play - BUTTON CONTROL - Start deck", List[0]);
            Assert.Equal("Play", Api.MidiDjConsole.ProfileButtonNameGetByMidiCommand(0x90, 0x80, 0, 0x3C, 0x3D));

            Item.m_bItemAddedOrModified = false;
            // Index 1 under All types is Deck. Removing it leaves five entries and marks the
            // profile modified.
            form.ListItems.SelectedIndex = 1;
            Modal.Call(form, "CommandRemoveItem_Click");
            Assert.False(Api.MidiDjConsole.ProfileItemExistsByName("Deck"));
            Assert.Equal(5, List.Length);
            Assert.True(Item.m_bItemAddedOrModified);

            Modal.Call(form, "mnuItemsRemoveAll_Click");
            // The count starts at -1, so the assertion fails if the call leaves it unchanged.
            int count = -1;
            Api.MidiDjConsole.ProfileItemCountGet(ref count);
            Assert.Equal(0, count);
            Assert.Empty(List);
        }

        [Fact]
        public void TypeFilters()
        {
            AddItems();
            // Each single-type filter renumbers from 0 within its type and drops the type label;
            // All types shows every item with its label.
            Assert.Equal(6, List.Length);
            Assert.Equal("4 - Track - DISPLAY ELEMENT CONTROL - Track number", List[4]);
            form.OptionButtons.Checked = true;
            Assert.Equal(new[] { "0 - Play - Play deck", "1 - Cue - Cue deck" }, List);
            form.OptionButtonsWithLed.Checked = true;
            Assert.Equal(new[] { "0 - Deck - Deck switch" }, List);
            form.OptionRangeControls.Checked = true;
            Assert.Equal(new[] { "0 - Volume - Volume deck" }, List);
            form.OptionLeds.Checked = true;
            Assert.Equal(new[] { "0 - Sync - Sync led" }, List);
            form.OptionDisplay.Checked = true;
            Assert.Equal(new[] { "0 - Track - Track number" }, List);
            form.OptionAllTypes.Checked = true;
            Assert.Equal(6, List.Length);
        }

        [Fact]
        public void FilteredListIndexesNameTheItemsOfThatType()
        {
            AddItems();
            form.OptionButtons.Checked = true;
            // Under the Buttons filter, index 1 means the second button, Cue, not the second item
            // overall, Deck, which must survive the removal.
            form.ListItems.SelectedIndex = 1;
            WithItemDialog(() => Modal.Call(form, "CommandEditItem_Click"), item =>
            {
                Assert.Equal("Cue", item.TextName.Text);
                item.CommandCancel.PerformClick();
            });
            Modal.Call(form, "CommandRemoveItem_Click");
            Assert.False(Api.MidiDjConsole.ProfileItemExistsByName("Cue"));
            Assert.True(Api.MidiDjConsole.ProfileItemExistsByName("Deck"));
            Assert.Equal(new[] { "0 - Play - Play deck" }, List);
        }

        [Fact]
        public void ProfileSaveNewLoad()
        {
            AddItems();
            Item.m_bItemAddedOrModified = true;
            // With pending changes and no name, saving is refused: the name box gets a placeholder
            // and m_bCancelUnload is set.
            Assert.Equal("Please, assign a name to the profile before saving it", Modal.MessageBox(() => Modal.Call(form, "mnuProfileSave_Click")));
            Assert.Equal("<Assign a name here before saving>", form.TextProfileName.Text);
            Assert.True(Modal.Field<bool>(form, "m_bCancelUnload"));

            form.TextProfileName.Text = "Test profile";
            form.TextProfileAuthor.Text = "Jo";
            string path = rig.PathOf("profile.xml");
            // Save As goes through a file dialog answered with the rig's path. A successful save
            // clears the modified flag.
            Modal.Run(() => Modal.Call(form, "mnuProfileSaveAs_Click"), dialog => Modal.ChooseFile(dialog, path));
            Assert.Contains("Test profile", File.ReadAllText(path));
            Assert.False(Item.m_bItemAddedOrModified);

            // A save that fails says so, keeps the changes unsaved and aborts the caller.
            Item.m_bItemAddedOrModified = true;
            Modal.SetField(form, "m_strProfilePathname", rig.PathOf("missing/profile.xml"));
            Assert.StartsWith("Profile saving failed", Modal.MessageBox(() => Modal.Call(form, "mnuProfileSave_Click")));
            Assert.True(Item.m_bItemAddedOrModified);
            Assert.True(Modal.Field<bool>(form, "m_bCancelUnload"));

            Item.m_bItemAddedOrModified = true;
            // Answering No to the unsaved-changes prompt discards the changes and clears both the
            // list and the profile name.
            Assert.StartsWith("The current profile has been modified without being saved",
                Modal.MessageBox(() => Modal.Call(form, "mnuProfileNew_Click"), DialogResult.No));
            Assert.Empty(List);
            Assert.Equal("", form.TextProfileName.Text);

            // Loading the saved file restores the name, the author and all six items.
            Modal.Run(() => Modal.Call(form, "mnuProfileLoad_Click"), dialog => Modal.ChooseFile(dialog, path));
            Assert.Equal("Test profile", form.TextProfileName.Text);
            Assert.Equal("Jo", form.TextProfileAuthor.Text);
            Assert.Equal(6, List.Length);

            // Loading over a profile asks first; No aborts.
            Assert.Equal(new[] { "This instance of the control already has a profile: do you want to reset its contents?", "Profile loading aborted" },
                Modal.MessageBoxes(() => Modal.Call(form, "mnuProfileLoadInternal_Click"), DialogResult.No));
            // The reset prompt is answered Yes this time, so the internal profile chooser opens
            // and its entry at index 2 is loaded, replacing the six items with four.
            Modal.Run(() => Modal.Call(form, "mnuProfileLoadInternal_Click"), f =>
            {
                if (f is FormInternalProfile)
                {
                    ((FormInternalProfile)f).ComboProfiles.SelectedIndex = 2;
                    ((FormInternalProfile)f).CommandOK.PerformClick();
                }
                else
                {
                    // Any window other than the chooser is the reset prompt.
                    f.DialogResult = DialogResult.Yes;
                    f.Close();
                }
            });
            Assert.Equal("Denon DN HC4500", form.TextProfileName.Text);
            Assert.Equal(4, List.Length);
        }

        [Fact]
        public void UnsavedChangesPromptOnExitAndDisconnect()
        {
            Connect();
            Item.m_bItemAddedOrModified = true;
            // Yes tries to save; with no profile name the save is abandoned, so the window stays.
            var messages = Modal.MessageBoxes(() => form.Close(), DialogResult.Yes);
            Assert.StartsWith("The current profile has been modified without being saved", messages[0]);
            Assert.Equal("Please, assign a name to the profile before saving it", messages[1]);
            Assert.True(form.Visible);

            // Unchecking with pending changes warns exactly once, and after No the box stays
            // unchecked.
            messages = Modal.MessageBoxes(() => form.CheckConnect.Checked = false, DialogResult.No);
            Assert.StartsWith("By disconnecting the DJ console", Assert.Single(messages));
            Assert.False(form.CheckConnect.Checked);
        }

        [Fact]
        public void InputTestWindow()
        {
            AddItems();
            Connect();
            Modal.Run(() => Modal.Call(form, "mnuTestStartInput_Click"), f =>
            {
                var test = (FormTestInput)f;
                rig.Send("90 3C 7F");
                rig.Send("80 3C 00");
                rig.Send("B0 07 20");
                rig.Send("B1 09 01");
                // Four messages give five log lines. The first line is skipped, and each remaining
                // line is compared from two characters after its ']'.
                Assert.True(Rig.WaitFor(() => test.TextLog.Lines.Length == 5));
                string[] lines = test.TextLog.Lines.Skip(1).Select(l => l.Substring(l.IndexOf(']') + 2)).ToArray();
                Assert.Equal("Button pressed: Play", lines[0]);
                Assert.Equal("Button released: Play", lines[1]);
                // Volume's value 32 is 0x20, the last byte of B0 07 20.
                Assert.Equal("Range control moved: Volume Value: 32", lines[2]);
                // B1 09 01 matches no profile item, so it is logged raw with its channel 1 and
                // both data bytes.
                Assert.Contains("MIDI Command: 0xB0 -        Channel: 0x01 -        Data1: 0x09 -        Data2: 0x01", lines[3]);
                f.Close();
            });
        }

        [Fact]
        public void OutputTestWindow()
        {
            AddItems();
            Connect();
            Modal.Run(() => Modal.Call(form, "mnuTestStartOutput_Click"), f =>
            {
                var test = (FormTestOutput)f;
                // Only items that have an LED are listed, Sync before Deck.
                Assert.Equal(new object[] { "Sync - Sync led", "Deck - Deck switch" }, test.ListLedItems.Items.Cast<object>());
                test.ListLedItems.SelectedIndex = 0;
                test.ListDisplayElements.SelectedIndex = 0;
                // Each of the four actions sends one message at once: on, off, native blink with
                // the blink command and data, and a zero to the Track display on its control 48.
                Modal.Call(test, "CommandSwitchOn_Click");
                Modal.Call(test, "CommandSwitchOff_Click");
                Modal.Call(test, "CommandBlinkNative_Click");
                Modal.Call(test, "CommandSendZero_Click");
                Assert.Equal(new[] { "90 30 7F", "80 30 00", "91 31 7F", "B0 48 00" }, rig.Lines());
                // Software blinking alternates on and off over time. The first three messages
                // after the earlier four are on, off, on.
                Modal.Call(test, "CommandBlink_Click");
                Assert.True(Rig.WaitFor(() => rig.Lines().Length >= 7));
                Assert.Equal(new[] { "90 30 7F", "80 30 00", "90 30 7F" }, rig.Lines().Skip(4).Take(3));
                Assert.True(Rig.WaitFor(() => test.CommandBlinkNative.Enabled));
                // Native blink is enabled for Sync, whose blink command is 0x91, and disabled for
                // Deck, whose blink command is 0.
                test.ListLedItems.SelectedIndex = 1;
                Assert.True(Rig.WaitFor(() => !test.CommandBlinkNative.Enabled));
                f.Close();
            });
        }

        [Fact]
        public void DisplaySegmentsTestWindow()
        {
            Connect();
            Modal.Run(() => Modal.Call(form, "mnuTestStartDisplaySegments_Click"), f =>
            {
                // Any window other than the display test is closed without checks.
                if (!(f is FormTestDisplaySegments))
                {
                    f.Close();
                    return;
                }
                var test = (FormTestDisplaySegments)f;
                Assert.Equal(new object[] { "Display segment 1", "Display segment 2" }, test.ListSegments.Items.Cast<object>());
                // Showing "Hi" on segment 2 sends one control change per cell on channel 1: 'H'
                // 0x48 to cell 1, 'i' 0x69 to cell 2, then spaces 0x20, sixteen in all.
                test.ListSegments.SelectedIndex = 1;
                test.TextString.Text = "Hi";
                Modal.Call(test, "CommandStringShow_Click");
                Assert.Equal(new[] { "B1 01 48", "B1 02 69", "B1 03 20" }, rig.Lines().Take(3));
                Assert.Equal(16, rig.Lines().Length);
                test.TextCell.Text = "17";
                // Cell 17 is refused with a message and sends nothing, so the symbol for cell 3
                // lands at index 16.
                Assert.Equal("Please, enter a cell number between 1 and 16", Modal.MessageBox(() => Modal.Call(test, "CommandSymbolShow_Click")));
                test.TextCell.Text = "3";
                Modal.Call(test, "CommandSymbolShow_Click");
                Assert.Equal("B1 03 40", rig.Lines()[16]);
                Modal.Call(test, "CommandStringScroll_Click");
                // Scrolling sends at least two more frames of sixteen. The second frame starts at
                // index 33 with 'i', one cell on from the 'H' of the shown string.
                Assert.True(Rig.WaitFor(() => rig.Lines().Length >= 17 + 32));
                Assert.Equal("B1 01 69", rig.Lines()[17 + 16]);
                f.Close();
            });
        }

        [Fact]
        public void GuideAndAbout()
        {
            Modal.Run(() => Modal.Call(form, "mnuHelpGuide_Click"), f =>
            {
                Assert.Contains("Connecting the console", ((FormGuide)f).TextGuide.Text);
                f.Close();
            });
            // About shows a single message box whose text starts with the API and engine version
            // line.
            Assert.StartsWith("ActiveDjConsoleNetApi - API Version: 1.0.0.0 - Engine Version: 1.0.0",
                Modal.MessageBox(() => Modal.Call(form, "mnuHelpAbout_Click")));
        }

        [Fact]
        public void DevicesChangedPrompt()
        {
            // With no input left the list is greyed; a new input enables it again.
            File.WriteAllLines(rig.PortsFile, File.ReadAllLines(rig.PortsFile).Where(l => !l.StartsWith("in")));
            // The device-change prompt raised while waiting is answered Yes.
            Modal.MessageBox(() => Assert.True(Rig.WaitFor(() => !form.ComboMidiInputs.Enabled)), DialogResult.Yes);
            File.AppendAllText(rig.PortsFile, "in\t0001\t0003\tSynthCo\tKeys\tkeys-in.midi\n");
            string prompt = Modal.MessageBox(() => Assert.True(Rig.WaitFor(() => form.ComboMidiInputs.Enabled)), DialogResult.Yes);
            Assert.StartsWith("A change occurred inside the configuration of MIDI devices", prompt);
            // The list then holds only the new input named by the appended line.
            Assert.Equal(new object[] { "Keys" }, form.ComboMidiInputs.Items.Cast<object>());
        }
    }
}
