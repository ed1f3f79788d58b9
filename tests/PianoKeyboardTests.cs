/*
 * Drives the piano keyboard sample's Form1 in-process next to a Rig: private handlers and fields
 * are reached by name through Modal, input messages are fed with rig.Send, and the messages the
 * program sent are read back from rig.Lines() as hex text. Each test gets a fresh Rig and a shown
 * form, and Dispose releases both, so tests share no state. Most tests call Connect first, because
 * nothing is sent until devices are open. Where a message passes through a callback, the test
 * waits with Rig.WaitFor, then sleeps and pumps events so that any late extra message would show
 * up before the exact comparison.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PianoKeyboard;
using Xunit;

namespace ActiveDjConsoleNetApi.Tests
{
    /// <summary>
    /// What the piano keyboard sample offers, through Form1 as the program runs it.
    /// </summary>
    public class PianoKeyboardTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run in textual order, so the rig exists before Form1 is constructed.
        /// </summary>
        readonly Rig rig = new Rig();
        readonly Form1 form = new Form1();

        public PianoKeyboardTests()
        {
            // Show raises the form's Load, and one DoEvents pass lets that setup finish before a
            // test body runs.
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The form is closed and disposed while the rig it uses is still alive; the rig goes
            // last.
            form.Close();
            form.Dispose();
            rig.Dispose();
        }

        /// <summary>
        /// Read afresh from the private field on every use, so a rename of that field breaks every
        /// test that uses Api.
        /// </summary>
        ActiveDjConsoleNetApi Api { get { return Modal.Field<ActiveDjConsoleNetApi>(form, "m_djConsole"); } }

        void Key(Keys key, bool down)
        {
            string method = down ? "OnKeyDown" : "OnKeyUp";
            // Invoking the base Control method by reflection still dispatches virtually to Form1's
            // override and raises its key events, with no focus or real key message needed.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(key) });
        }

        void Connect()
        {
            Modal.Call(form, "CommandConnectDevices_Click");
            // Only the output is checked here; ConnectForwardAndDisconnect also checks the input
            // after disconnecting.
            Assert.True(Api.MidiDevices.IsOpened(Modal.Field<short>(form, "m_nIdOutputDevice")));
        }

        [Fact]
        public void Start()
        {
            Assert.Equal(new object[] { "Console" }, form.ComboMidiInputs.Items.Cast<object>());
            Assert.Equal(new object[] { "Console", "Synth" }, form.ComboMidiOutputs.Items.Cast<object>());
            IntPtr keyboard = Modal.Field<IntPtr>(form, "m_hWndPianoKeyboard");
            Assert.NotEqual(IntPtr.Zero, keyboard);
            var settings = new MIDI_VIRTUAL_KEYBOARD_SETTINGS();
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, Api.MidiVirtualKeyboard.GraphicalSettingsGet(keyboard, ref settings));
            // Colours are compared as ARGB integers because Color equality also compares the name,
            // and a named colour never equals the same value read back unnamed.
            Assert.Equal(Color.DarkGreen.ToArgb(), settings.colorWhiteKeysPressed.ToArgb());
            Assert.Equal(Color.LightGreen.ToArgb(), settings.colorBlackKeysPressed.ToArgb());
            // The keyboard spans notes 36 to 83.
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_VALUE_OUT_OF_RANGE, Api.MidiVirtualKeyboard.Note(keyboard, 84, 0));
            // With 84 refused and 83 accepted, the upper edge is pinned exactly.
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, Api.MidiVirtualKeyboard.Note(keyboard, 83, 0));
        }

        [Fact]
        public void ConnectForwardAndDisconnect()
        {
            Connect();
            // F0 … F7 frames a system-exclusive message, and the final comparison shows it is not
            // forwarded.
            rig.Send("F0 01 F7");
            rig.Send("90 3C 50");
            rig.Send("80 3C 00");
            // Each note is forwarded once; the keyboard's notification of it sends nothing more.
            Assert.True(Rig.WaitFor(() => rig.Lines().Length == 2));
            // After the two expected lines appear, the pause and event pump give any duplicate
            // send time to arrive before the exact comparison.
            System.Threading.Thread.Sleep(100);
            Application.DoEvents();
            Assert.Equal(new[] { "90 3C 50", "80 3C 00" }, rig.Lines());

            // After disconnecting, both device ids must report closed, and a further input message
            // must not add a third line.
            Modal.Call(form, "CommandDisconnectDevices_Click");
            Assert.False(Api.MidiDevices.IsOpened(Modal.Field<short>(form, "m_nIdInputDevice")));
            Assert.False(Api.MidiDevices.IsOpened(Modal.Field<short>(form, "m_nIdOutputDevice")));
            rig.Send("90 3C 50");
            System.Threading.Thread.Sleep(100);
            Application.DoEvents();
            Assert.Equal(2, rig.Lines().Length);
        }

        [Fact]
        public void ComputerKeysInBothOctaves()
        {
            Connect();
            Key(Keys.Z, true);
            // A repeated key-down for Z, as auto-repeat would produce, sends nothing; only one
            // note-on for Z is expected.
            Key(Keys.Z, true);
            Key(Keys.Z, false);
            // In the high octave, U's note 71 from the key table becomes 0x53 = 83, twelve higher.
            // Computer keys use velocity 0x64 = 100.
            form.OptionOctaveHigh.Checked = true;
            Key(Keys.U, true);
            Key(Keys.U, false);
            Assert.Equal(new[] { "90 24 64", "80 24 00", "90 53 64", "80 53 00" }, rig.Lines());
        }

        [Fact]
        public void Presets()
        {
            // A preset chosen before connecting sends nothing. After Connect, index 5 becomes the
            // program change C0 05 on channel 0.
            form.ComboPresets.SelectedIndex = 3;
            Assert.Empty(rig.Lines());
            Connect();
            form.ComboPresets.SelectedIndex = 5;
            Assert.Equal(new[] { "C0 05" }, rig.Lines());
        }

        [Fact]
        public void ResetAndDevicesChanged()
        {
            Connect();
            Modal.Call(form, "CommandReset_Click");
            // Reset leaves the output device closed, as disconnecting would.
            Assert.False(Api.MidiDevices.IsOpened(Modal.Field<short>(form, "m_nIdOutputDevice")));

            // With no output left the list is greyed; a new output enables it again.
            File.WriteAllLines(rig.PortsFile, File.ReadAllLines(rig.PortsFile).Where(l => !l.StartsWith("out")));
            // The device-change prompt raised while waiting is answered Yes.
            Modal.MessageBox(() => Assert.True(Rig.WaitFor(() => !form.ComboMidiOutputs.Enabled)), DialogResult.Yes);
            // Adds a new output named Synth. The outputs were removed above, so the list
            // afterwards holds only this one.
            File.AppendAllText(rig.PortsFile, "out\t0001\t0002\tSynthCo\tSynth\tsynth-out.midi\n");
            string prompt = Modal.MessageBox(() => Assert.True(Rig.WaitFor(() => form.ComboMidiOutputs.Enabled)), DialogResult.Yes);
            Assert.StartsWith("A change occurred inside the configuration of MIDI devices", prompt);
            Assert.Equal(new object[] { "Synth" }, form.ComboMidiOutputs.Items.Cast<object>());
        }

        [Fact]
        public void KeyTableCoversTwoRowsOfTwelveNotes()
        {
            Connect();
            // Each character is cast straight to Keys, which works because letter and digit Keys
            // values equal their uppercase ASCII codes.
            string keys = "ZSXDCVGBHNJMQ2W3ER5T6Y7U";
            foreach (char key in keys)
            {
                Key((Keys)key, true);
                Key((Keys)key, false);
            }
            // A is not in the table, so it must add no note-on; the range comparison would fail if
            // it did.
            Key(Keys.A, true);
            // Only note-on lines are kept, and the two hex characters at offset 3, the note byte,
            // are parsed. The rows give 36–47 and 60–71, two octaves apart.
            var notes = rig.Lines().Where(l => l.StartsWith("90")).Select(l => Convert.ToInt32(l.Substring(3, 2), 16));
            Assert.Equal(Enumerable.Range(36, 12).Concat(Enumerable.Range(60, 12)), notes);
        }

        [Fact]
        public void InputCallbackPassesOnlyNotesOnChannelZero()
        {
            Connect();
            rig.Send("B0 07 40");
            rig.Send("C0 05");
            // The note arrives on channel 3 (0x93) but is sent out as 0x90, so a forwarded note is
            // moved to channel 0, not dropped. The control change and program change are not
            // forwarded at all.
            rig.Send("93 30 40");
            Assert.True(Rig.WaitFor(() => rig.Lines().Length == 1));
            System.Threading.Thread.Sleep(100);
            Application.DoEvents();
            Assert.Equal(new[] { "90 30 40" }, rig.Lines());
        }
    }
}
