using System;
using System.Windows.Forms;
using ActiveDjConsoleNetApi;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace PianoKeyboard
{
    public partial class Form1 : Form
    {
        //members
        short m_nIdOutputDevice;
        /// <summary>
        /// Filled by Open through its ref argument and used as the device id in every later call.
        /// </summary>
        short m_nIdInputDevice;
        IntPtr m_hWndPianoKeyboard;
        /// <summary>
        /// Indexed by MIDI note number; only 36-47 and 60-71 get a key, the rest keep default
        /// values. The key handlers scan indexes 0 to 127 only.
        /// </summary>
        KEY_NOTES[] m_tMidiNotes = new KEY_NOTES[129];
        /// <summary>
        /// 0 for the lower octave, 1 for the higher; multiplied by 12 in the key handlers.
        /// </summary>
        int m_nOctave;
        /// <summary>
        /// Set while a note already forwarded from the input device is played on the keyboard, so
        /// that its notification does not send it to the output again.
        /// </summary>
        bool m_bNoteForwarded;

        /// <summary>
        /// Disposed in Form1_FormClosing.
        /// </summary>
        ActiveDjConsoleNetApi.ActiveDjConsoleNetApi m_djConsole = new ActiveDjConsoleNetApi.ActiveDjConsoleNetApi();

        //Callbacks
        ActiveDjConsoleNetApi.CallbackMidiDevicesConfigChanged addrCallbackMidiDevicesConfigChanged;
        /// <summary>
        /// The delegates live in fields so they stay reachable for as long as the library may call
        /// back; a delegate kept only in a local could be garbage collected while native code still
        /// holds it.
        /// </summary>
        ActiveDjConsoleNetApi.CallbackMidiDevicesOpenRemoved addrCallbackMidiDevicesOpenRemoved;
        ActiveDjConsoleNetApi.CallbackMidiDevicesEventShortReceived addrCallbackMidiDevicesEventShortReceived;
        ActiveDjConsoleNetApi.CallbackMidiKeyboardNotification addrCallbackMidiKeyboardNotification;


        // Main constructor
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run after m_djConsole.Init, as Form1_Load orders it.
        /// </summary>
        private void PredisposeCallbacks()
        {
            //create the delegate for callback
            addrCallbackMidiDevicesConfigChanged = new ActiveDjConsoleNetApi.CallbackMidiDevicesConfigChanged(MidiDevicesConfigChangedCallback);
            // register the callback
            m_djConsole.CallbackMidiDevicesConfigChangedSet(addrCallbackMidiDevicesConfigChanged, 0);

            //create the delegate for callback
            addrCallbackMidiDevicesOpenRemoved = new ActiveDjConsoleNetApi.CallbackMidiDevicesOpenRemoved(MidiDevicesOpenRemovedCallback);
            // register the callback
            m_djConsole.CallbackMidiDevicesOpenRemovedSet(addrCallbackMidiDevicesOpenRemoved, 0);

            //create the delegate for callback
            addrCallbackMidiKeyboardNotification = new ActiveDjConsoleNetApi.CallbackMidiKeyboardNotification(MidiKeyboardNotificationCallback);
            // register the callback
            m_djConsole.CallbackMidiKeyboardNotificationSet(addrCallbackMidiKeyboardNotification, 0);
        }

        /// <summary>
        /// Runs on a library thread; it is marshalled to the UI thread before touching controls.
        /// </summary>
        private void MidiDevicesConfigChangedCallback(ActiveDjConsoleNetApi.enumMidiDevicesConfigChanges nChangeType, int nUserData)
        {
            // NOTE: If this callback means that a Midi device has been connected or disconnected,
            // be aware that you won't be able anymore to access devices coordinates in the way it
            // was set by using CountGet and InfoGet.
            // So that's why here, instead of reflecting change inside the graphical interface,
            // we propose to the user to enumerate again all devices only if he can handle it
            if (this.InvokeRequired)
            {
                ConfigChangedCallbackDelegate cb = new ConfigChangedCallbackDelegate(MidiDevicesConfigChangedCallback);
                // Invoke runs the same method on the UI thread and blocks this thread until it
                // finishes; there InvokeRequired is false and the else branch runs.
                this.Invoke(cb, new object[] { nChangeType, nUserData });
            }
            else
            {
                // The question is deferred to Timer1 (50 ms) so this callback returns before a
                // modal MessageBox is shown.
                Timer1.Enabled = true;
            }
        }

        private void MidiDevicesOpenRemovedCallback(System.Int16 nDisconnectedInputDevice, System.Int16 nDisconnectedOutputDevice, int nUserData)
        {
            int nVendorId = 0, nProductId = 0;

            if (this.InvokeRequired)
            {
                OpenRemovedDelegate cb = new OpenRemovedDelegate(MidiDevicesOpenRemovedCallback);
                this.Invoke(cb, new object[] { nDisconnectedInputDevice, nDisconnectedOutputDevice, nUserData });
            }
            else
            {
                // A zero id means no device of that kind was removed.
                if (nDisconnectedInputDevice != 0)
                {
                    Console.WriteLine("Input MIDI device removed: " + m_djConsole.MidiDevices.InfoGetByUniqueId(true, nDisconnectedInputDevice, enumInfoStringType.INFO_STRING_TYPE_PRODUCT, ref nVendorId, ref nProductId));
                }
                if (nDisconnectedOutputDevice != 0)
                {
                    Console.WriteLine("Output MIDI device removed: " + m_djConsole.MidiDevices.InfoGetByUniqueId(false, nDisconnectedOutputDevice, enumInfoStringType.INFO_STRING_TYPE_PRODUCT, ref nVendorId, ref nProductId));
                }
            }
        }

        /// <summary>
        /// Registered only while devices are connected; only note-on and note-off commands are
        /// passed through and drawn.
        /// </summary>
        private void MidiDevicesEventShortReceivedCallback(short nDeviceUniqueId, short nMidiCommand, short nMidiChannel, short nMidiData1, short nMidiData2, int nTimeStamp, int nUserData)
        {
            if (this.InvokeRequired)
            {
                ActiveDjConsoleNetApi.CallbackMidiDevicesEventShortReceived cb = new ActiveDjConsoleNetApi.CallbackMidiDevicesEventShortReceived(MidiDevicesEventShortReceivedCallback);
                this.Invoke(cb, new object[] { nDeviceUniqueId, nMidiCommand, nMidiChannel, nMidiData1, nMidiData2, nTimeStamp, nUserData });
            }
            else
            {
                // this notification event  comes from the input device: let's bypass this directly to the output device
                // (note on or note off)
                if (nMidiCommand == 0x90 || nMidiCommand == 0x80)
                {
                    // The output always goes out on channel 0, whatever channel the input used; a
                    // note-on with velocity 0 is forwarded as is.
                    m_djConsole.MidiDevices.EventWriteShort(m_nIdOutputDevice, nMidiCommand, 0, nMidiData1, nMidiData2);

                    // show the result on the interface
                    m_bNoteForwarded = true;
                    m_djConsole.MidiVirtualKeyboard.Note(m_hWndPianoKeyboard, nMidiData1, nMidiData2);
                    m_bNoteForwarded = false;
                }
            }
        }

        private void MidiKeyboardNotificationCallback(int hWndKeyboard, System.Int16 nNote, int bPressed, int bSimulated, int nUserData)
        {
            string sAction, sOrigin;

            if (this.InvokeRequired)
            {
                MidiKeyboardNotificationDelegate cb = new MidiKeyboardNotificationDelegate(MidiKeyboardNotificationCallback);
                this.Invoke(cb, new object[] { hWndKeyboard, nNote, bPressed, bSimulated, nUserData });
            }
            else
            {
                sAction = "";
                // Mouse and simulated notes are both written to the output with a fixed velocity
                // of 100 for note-on and 0 for note-off; a note forwarded from the input device
                // is written already and skipped here.
                if (bPressed == 1)
                {
                    // note on
                    if (!m_bNoteForwarded)
                        m_djConsole.MidiDevices.EventWriteShort(m_nIdOutputDevice, 0x90, 0, nNote, 100);
                    sAction = "pressed";
                }
                else
                {
                    // note off
                    if (!m_bNoteForwarded)
                        m_djConsole.MidiDevices.EventWriteShort(m_nIdOutputDevice, 0x80, 0, nNote, 0);
                    sAction = "released";
                }
                // Nonzero bSimulated means the note was triggered through MidiVirtualKeyboard.Note
                // rather than a mouse click on the keyboard window.
                if (bSimulated == 0)
                {
                    sOrigin = " with the mouse";
                }
                else
                {
                    sOrigin = " as a simulation from an external device";
                }
                Console.WriteLine("Note: " + nNote.ToString() + " was " + sAction + sOrigin);
            }
        }

        /// <summary>
        /// Rebuilds both device lists from scratch; called at load, after a reset and after a
        /// configuration change the user accepts.
        /// </summary>
        private void EnumMidiDevices()
        {
            // first clean up everything
            ComboMidiInputs.Items.Clear();
            ComboMidiOutputs.Items.Clear();

            string sName = null;
            int nVendorId = 0, nProductId = 0;
            int nDevices = 0;

            // enumerate all midi input devices
            m_djConsole.MidiDevices.CountGet(true, ref nDevices);
            // Item position i in the combo equals device index i, which
            // CommandConnectDevices_Click passes to Open through SelectedIndex.
            for (short i = 0; i < nDevices; i++)
            {
                sName = m_djConsole.MidiDevices.InfoGet(true, i, enumInfoStringType.INFO_STRING_TYPE_PRODUCT, ref nVendorId, ref nProductId);
                ComboMidiInputs.Items.Add(sName);
            }
            if (nDevices > 0)
            {
                ComboMidiInputs.Enabled = true;
                ComboMidiInputs.SelectedIndex = 0;
            }
            else
            {
                // With no devices the combo still holds one placeholder item at index 0 but is
                // disabled.
                ComboMidiInputs.Enabled = false;
                ComboMidiInputs.Items.Add("None available");
            }

            // enumerate all midi output devices
            m_djConsole.MidiDevices.CountGet(false, ref nDevices);
            for (short i = 0; i < nDevices; i++)
            {
                sName = m_djConsole.MidiDevices.InfoGet(false, i, enumInfoStringType.INFO_STRING_TYPE_PRODUCT, ref nVendorId, ref nProductId);
                ComboMidiOutputs.Items.Add(sName);
            }
            if (nDevices > 0)
            {
                ComboMidiOutputs.Enabled = true;
                ComboMidiOutputs.SelectedIndex = 0;
            }
            else
            {
                ComboMidiOutputs.Enabled = false;
                ComboMidiOutputs.Items.Add("None available");
            }
        }

        /// <summary>
        /// Uppercase letters and digits are stored because Args.KeyCode for a letter key equals its
        /// uppercase character code and the top-row digit keys equal '0' to '9'. The bottom row
        /// plays notes 36 to 47 and the top row 60 to 71; the higher octave adds 12, so U becomes
        /// 71 + 12 = 83, the top key of the virtual keyboard created with range 36 to 83.
        /// </summary>
        private void FillKeysTable()
        {
            m_tMidiNotes[36].nAsciiKey = 'Z';
            m_tMidiNotes[36].bPressed = false;
            m_tMidiNotes[37].nAsciiKey = 'S';
            m_tMidiNotes[37].bPressed = false;
            m_tMidiNotes[38].nAsciiKey = 'X';
            m_tMidiNotes[38].bPressed = false;
            m_tMidiNotes[39].nAsciiKey = 'D';
            m_tMidiNotes[39].bPressed = false;
            m_tMidiNotes[40].nAsciiKey = 'C';
            m_tMidiNotes[40].bPressed = false;
            m_tMidiNotes[41].nAsciiKey = 'V';
            m_tMidiNotes[41].bPressed = false;
            m_tMidiNotes[42].nAsciiKey = 'G';
            m_tMidiNotes[42].bPressed = false;
            m_tMidiNotes[43].nAsciiKey = 'B';
            m_tMidiNotes[43].bPressed = false;
            m_tMidiNotes[44].nAsciiKey = 'H';
            m_tMidiNotes[44].bPressed = false;
            m_tMidiNotes[45].nAsciiKey = 'N';
            m_tMidiNotes[45].bPressed = false;
            m_tMidiNotes[46].nAsciiKey = 'J';
            m_tMidiNotes[46].bPressed = false;
            m_tMidiNotes[47].nAsciiKey = 'M';
            m_tMidiNotes[47].bPressed = false;
            m_tMidiNotes[60].nAsciiKey = 'Q';
            m_tMidiNotes[60].bPressed = false;
            m_tMidiNotes[61].nAsciiKey = '2';
            m_tMidiNotes[61].bPressed = false;
            m_tMidiNotes[62].nAsciiKey = 'W';
            m_tMidiNotes[62].bPressed = false;
            m_tMidiNotes[63].nAsciiKey = '3';
            m_tMidiNotes[63].bPressed = false;
            m_tMidiNotes[64].nAsciiKey = 'E';
            m_tMidiNotes[64].bPressed = false;
            m_tMidiNotes[65].nAsciiKey = 'R';
            m_tMidiNotes[65].bPressed = false;
            m_tMidiNotes[66].nAsciiKey = '5';
            m_tMidiNotes[66].bPressed = false;
            m_tMidiNotes[67].nAsciiKey = 'T';
            m_tMidiNotes[67].bPressed = false;
            m_tMidiNotes[68].nAsciiKey = '6';
            m_tMidiNotes[68].bPressed = false;
            m_tMidiNotes[69].nAsciiKey = 'Y';
            m_tMidiNotes[69].bPressed = false;
            m_tMidiNotes[70].nAsciiKey = '7';
            m_tMidiNotes[70].bPressed = false;
            m_tMidiNotes[71].nAsciiKey = 'U';
            m_tMidiNotes[71].bPressed = false;
        }

        private void Form1_Load(object eventSender, System.EventArgs eventArgs)
        {
            FillKeysTable();

            // Raises OptionOctaveLow_CheckedChanged before the SDK is initialised.
            OptionOctaveLow.Checked = true;

            //initialize the sdk
            m_djConsole.Init();

            //predispositions
            PredisposeCallbacks();

            //enumerate devices
            EnumMidiDevices();

            //create the virtual piano keyboard (notes 36 to 83) and position it
            m_hWndPianoKeyboard = m_djConsole.MidiVirtualKeyboard.Create(this.Handle, PicturePiano.Left, PicturePiano.Top, PicturePiano.Width, PicturePiano.Height, 36, 83, true, enumDjcMidiKeyboardOrientations.MIDI_KEYBOARD_ORIENT_HORIZONTAL);

            // Read, change, write back, so every setting other than the two pressed-key colors
            // keeps its current value.
            MIDI_VIRTUAL_KEYBOARD_SETTINGS tSettings = new MIDI_VIRTUAL_KEYBOARD_SETTINGS();
            m_djConsole.MidiVirtualKeyboard.GraphicalSettingsGet(m_hWndPianoKeyboard, ref tSettings);
            tSettings.colorWhiteKeysPressed = System.Drawing.Color.DarkGreen;
            tSettings.colorBlackKeysPressed = System.Drawing.Color.LightGreen;
            m_djConsole.MidiVirtualKeyboard.GraphicalSettingsSet(m_hWndPianoKeyboard, tSettings);

            m_nOctave = 0;
            // Setting the index raises ComboPresets_SelectedIndexChanged; no output device is open
            // yet at load.
            ComboPresets.SelectedIndex = 0;
        }

        private void Form1_FormClosing(object eventSender, System.Windows.Forms.FormClosingEventArgs eventArgs)
        {
            //shutdown the sdk
            m_djConsole.Dispose();
        }

        /// <summary>
        /// TimerUI runs at the default interval and keeps the two buttons in step with the open
        /// state of both devices.
        /// </summary>
        private void TimerUI_Tick(object eventSender, System.EventArgs eventArgs)
        {
            // check whether the user has to be able to connect or to disconnect devices

            if (m_djConsole.MidiDevices.IsOpened(m_nIdInputDevice) && m_djConsole.MidiDevices.IsOpened(m_nIdOutputDevice))
            {
                CommandConnectDevices.Enabled = false;
                CommandDisconnectDevices.Enabled = true;
            }
            else
            {
                CommandConnectDevices.Enabled = true;
                CommandDisconnectDevices.Enabled = false;
            }
        }

        private void Timer1_Tick(object eventSender, System.EventArgs eventArgs)
        {
            // NOTE: In general answering questions inside "MsgBox" don't have to be immediate pause
            // when dealing with the Midi Library, expecially as a subroutine that expects a callback.
            // Actually NOW HERE in our sample we would be able to answer question immediately
            // because changes in the devices configuration doesn't imply that opened devices will
            // be closed, but this approach (usage of a timer) is suggested as a general rule

            Timer1.Enabled = false;

            // Reset drops the devices opened so far, so they have to be opened again after
            // re-enumeration.
            DialogResult vbmDialogResult = MessageBox.Show("A change occurred inside the configuration of MIDI devices: do you want to enumerate again devices? After this operation you will have to open again MIDI devices", string.Empty, MessageBoxButtons.YesNo);
            if (vbmDialogResult == DialogResult.Yes)
            {
                m_djConsole.MidiDevices.Reset();
                EnumMidiDevices();
            }
        }

        private void CommandConnectDevices_Click(System.Object Sender, EventArgs Args)
        {
            enumDjcErrorCodes djError = enumDjcErrorCodes.ERR_DJC_NOERROR;

            //open Midi input device
            djError = m_djConsole.MidiDevices.Open(true, ComboMidiInputs.SelectedIndex, ref m_nIdInputDevice);
            // On failure nothing is left open and no receive callback is registered.
            if (djError != enumDjcErrorCodes.ERR_DJC_NOERROR)
            {
                MessageBox.Show("MIDI input device opening failed due to error " + djError);
                return;
            }

            //set the input event filter
            Char[] arFilter = new Char[] { Convert.ToChar(0xf0), '\0' };
            m_djConsole.MidiDevices.InputEventFilterSet(m_nIdInputDevice, arFilter, 1);

            //open MIDI output device
            djError = m_djConsole.MidiDevices.Open(false, ComboMidiOutputs.SelectedIndex, ref m_nIdOutputDevice);
            // On failure the input device is closed again, so nothing is left open.
            if (djError != enumDjcErrorCodes.ERR_DJC_NOERROR)
            {
                m_djConsole.MidiDevices.Close(m_nIdInputDevice);
                MessageBox.Show("MIDI output device opening failed due to error " + djError);
                return;
            }

            //create the delegate for ShortReceived callback
            // a note: here we get the callbacks from a perfomance wise part of the dll
            // that is called directly from the midi In callback as a stdcall callback
            // we can't have some back-thread in .NET
            // so when this callback occur we will not be the main-thread, the invoke call
            // is mandatory before dealing anything on the main thread objects
            addrCallbackMidiDevicesEventShortReceived = new ActiveDjConsoleNetApi.CallbackMidiDevicesEventShortReceived(MidiDevicesEventShortReceivedCallback);
            //register the callback
            m_djConsole.CallbackMidiDevicesEventShortReceivedSet(m_nIdInputDevice, addrCallbackMidiDevicesEventShortReceived, 0);
        }

        private void CommandDisconnectDevices_Click(System.Object Sender, EventArgs Args)
        {
            //unregister the callback for ShortReceived
            addrCallbackMidiDevicesEventShortReceived = null;
            // The receive callback is cleared before the input device is closed, so no event is
            // delivered for a closed device.
            m_djConsole.CallbackMidiDevicesEventShortReceivedSet(m_nIdInputDevice, addrCallbackMidiDevicesEventShortReceived, 0);

            //close devices
            m_djConsole.MidiDevices.Close(m_nIdInputDevice);
            m_djConsole.MidiDevices.Close(m_nIdOutputDevice);

            // The handler sends a program change only if the output still reports itself opened.
            ComboPresets.SelectedIndex = 0;
        }

        private void CommandReset_Click(System.Object Sender, EventArgs Args)
        {
            // we get ready for configuration changed callback
            m_djConsole.MidiDevices.Reset();
            EnumMidiDevices();
        }

        private void Form1_KeyDown(System.Object Sender, KeyEventArgs Args)
        {
            for (short nKey = 0; nKey <= 127; nKey++)
            {
                // The bPressed guard ignores the repeated KeyDown events Windows sends while a key
                // is held, so one press sends one note-on.
                if (m_tMidiNotes[nKey].nAsciiKey == Convert.ToChar(Args.KeyCode) && !m_tMidiNotes[nKey].bPressed)
                {
                    // The note is the table index plus 12 per octave; Q at the higher octave gives
                    // 60 + 12 = 72.
                    m_djConsole.MidiVirtualKeyboard.Note(m_hWndPianoKeyboard, (short)(nKey + (m_nOctave * 12)), 100);
                    m_tMidiNotes[nKey].bPressed = true;
                    m_tMidiNotes[nKey].nOctave = m_nOctave;
                }
            }
        }

        /// <summary>
        /// Releases every note bound to the key at the octave it was pressed in.
        /// </summary>
        private void Form1_KeyUp(System.Object Sender, KeyEventArgs Args)
        {
            for (short nKey = 0; nKey <= 127; nKey++)
            {
                if (m_tMidiNotes[nKey].nAsciiKey == Convert.ToChar(Args.KeyCode))
                {
                    m_djConsole.MidiVirtualKeyboard.Note(m_hWndPianoKeyboard, (short)(nKey + (m_tMidiNotes[nKey].nOctave * 12)), 0);
                    m_tMidiNotes[nKey].bPressed = false;
                }
            }
        }

        private void ComboPresets_SelectedIndexChanged(object eventSender, System.EventArgs eventArgs)
        {
            // we are writing out synch short messages directly (outside the playthrough thread)
            // thread problems could occur, so make sure not to play anything
            // also it is suggested to have an embedded device with a short local delay line
            // to avoid initial messages lost if there is delay

            if (m_djConsole.MidiDevices.IsOpened(m_nIdOutputDevice))
            {
                // program change
                m_djConsole.MidiDevices.EventWriteShort(m_nIdOutputDevice, 0xC0, 0, (short)ComboPresets.SelectedIndex, 0);
            }

            // Moving focus off the drop-down list keeps typed note keys from also selecting
            // presets by their first letter.
            CommandDisconnectDevices.Focus();
        }

        private void OptionOctaveLow_CheckedChanged(object eventSender, System.EventArgs eventArgs)
        {
            // Only the button that became checked writes, so the unchecking event of the other
            // button leaves m_nOctave alone.
            if (OptionOctaveLow.Checked)
            {
                m_nOctave = 0;
            }
        }

        private void OptionOctaveHigh_CheckedChanged(object eventSender, System.EventArgs eventArgs)
        {
            if (OptionOctaveHigh.Checked)
            {
                m_nOctave = 1;
            }
        }

        // method triggered by MidiDevicesConfigChanged registered callback
        delegate void ConfigChangedCallbackDelegate(enumMidiDevicesConfigChanges nChangeType, int nUserData);
        // method triggered by MidiDevicesOpenRemoved registered callback
        delegate void OpenRemovedDelegate(System.Int16 nDisconnectedInputDevice, System.Int16 nDisconnectedOutputDevice, int nUserData);
        // method triggered by MidiDevicesEventShortReceived registered callback
        delegate void EventShortReceivedCallbackDelegate(Int16 nDeviceUniqueId, System.Int16 nMidiCommand, System.Int16 nMidiChannel, System.Int16 nMidiData1, System.Int16 nMidiData2, System.Int32 nTimeStamp, System.Int32 nUserData);
        // method triggered by MidiKeyboardNotification registered callback
        delegate void MidiKeyboardNotificationDelegate(System.Int32 hWndKeyboard, System.Int16 nNote, System.Int32 bPressed, System.Int32 bSimulated, int nUserData);
    }
}
