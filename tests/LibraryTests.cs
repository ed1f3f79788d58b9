using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace ActiveDjConsoleNetApi.Tests
{
    /// <summary>
    /// What the library offers, called as the programs call it, on the engine stand-in.
    /// </summary>
    public class LibraryTests : IDisposable
    {
        readonly Rig rig = new Rig();
        readonly ActiveDjConsoleNetApi api = new ActiveDjConsoleNetApi();
        readonly List<string> events = new List<string>();
        // Delegates handed to the engine are kept here for as long as it may call them.
        readonly List<Delegate> keep = new List<Delegate>();

        public LibraryTests()
        {
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, api.Init());
        }

        public void Dispose()
        {
            api.Dispose();
            rig.Dispose();
        }

        T Keep<T>(T callback) where T : class
        {
            keep.Add((Delegate)(object)callback);
            return callback;
        }

        short Open(bool input, int index)
        {
            short id = 0;
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, api.MidiDevices.Open(input, index, ref id));
            Assert.NotEqual(0, id);
            return id;
        }

        void Connect()
        {
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, api.MidiDjConsole.Connect(Open(true, 0), Open(false, 0)));
        }

        void AddButtonAndRange()
        {
            var c = api.MidiDjConsole;
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, c.ProfileItemAdd("Play", enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON, "Play deck", "p"));
            c.ProfileButtonMidiCommandSet("Play", 0x90, 0x80, 0, 0x3C, 0x3C);
            c.ProfileItemAdd("Volume", enumDjConsoleItemType.DJC_ITEM_TYPE_RANGE, "Volume deck", "v");
            c.ProfileRangeMidiCommandSet("Volume", 0xB0, 1, 0x07);
        }

        [Fact]
        public void LifeCycle()
        {
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_ALREADY_INITIALIZED, api.Init());
            api.Dispose();
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, api.Init());
            Assert.Equal("1.0.0", api.GetEngineVersion());
            Assert.Equal("1.0.0.0", api.GetControlVersion());
            Assert.Equal("ActiveDjConsoleNetApi", api.GetControlTitle());

            string shown = null;
            Modal.Run(() => api.AboutBox(), form =>
            {
                shown = string.Join("|", form.Controls.Cast<Control>().Select(c => c.Text));
                form.Close();
            });
            Assert.Equal("ActiveDjConsoleNetApi|API Version: 1.0.0.0|Engine Version: 1.0.0|OK", shown);
        }

        [Fact]
        public void DeviceList()
        {
            int count = 0, vendor = 0, product = 0;
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, api.MidiDevices.CountGet(false, ref count));
            Assert.Equal(2, count);
            Assert.Equal("Synth", api.MidiDevices.InfoGet(false, 1, enumInfoStringType.INFO_STRING_TYPE_PRODUCT, ref vendor, ref product));
            Assert.Equal(1, vendor);
            Assert.Equal(2, product);
            short input = Open(true, 0);
            Assert.Equal("Acme Console", api.MidiDevices.InfoGetByUniqueId(true, input, enumInfoStringType.INFO_STRING_TYPE_VENDOR_PRODUCT, ref vendor, ref product));
            Assert.Equal("Acme", api.MidiDevices.InfoGetByUniqueId(true, input, enumInfoStringType.INFO_STRING_TYPE_VENDOR, ref vendor, ref product));
            Assert.Equal(0x06F8, vendor);
            Assert.Equal(0xB105, product);

            var changes = new List<int>();
            var removed = new List<string>();
            api.CallbackMidiDevicesConfigChangedSet(Keep<CallbackMidiDevicesConfigChanged>((type, data) => { lock (changes) changes.Add((int)type + data); }), 100);
            api.CallbackMidiDevicesOpenRemovedSet(Keep<CallbackMidiDevicesOpenRemoved>((i, o, data) => { lock (removed) removed.Add(i + "," + o + "," + data); }), 7);
            // The console's input goes and a keyboard input comes.
            File.WriteAllText(rig.PortsFile, File.ReadAllText(rig.PortsFile).Replace("in\t06F8\tB105\tAcme\tConsole\tconsole-in.midi", "in\t0001\t0003\tSynthCo\tKeys\tkeys-in.midi"));
            Assert.True(Rig.WaitFor(() => { lock (changes) return changes.Count == 1; }));
            Assert.Equal(100 + (int)(enumMidiDevicesConfigChanges.MIDI_CHANGE_INPUT_ADDED | enumMidiDevicesConfigChanges.MIDI_CHANGE_INPUT_REMOVED), changes[0]);
            Assert.True(Rig.WaitFor(() => { lock (removed) return removed.Count == 1; }));
            Assert.Equal(input + ",0,7", removed[0]);
            Assert.False(api.MidiDevices.IsOpened(input));
            Assert.Equal("Keys", api.MidiDevices.InfoGet(true, 0, enumInfoStringType.INFO_STRING_TYPE_PRODUCT, ref vendor, ref product));

            short output = Open(false, 0);
            api.MidiDevices.Reset();
            Assert.False(api.MidiDevices.IsOpened(output));
        }

        [Fact]
        public void DeviceInputOutput()
        {
            short input = Open(true, 0), output = Open(false, 0), synth = Open(false, 1);
            Assert.True(api.MidiDevices.IsOpened(input));
            var received = new List<string>();
            api.CallbackMidiDevicesEventShortReceivedSet(input, Keep<CallbackMidiDevicesEventShortReceived>((id, cmd, ch, d1, d2, ts, data) =>
            {
                lock (received) received.Add(string.Format("short {0:X2} {1} {2:X2} {3:X2} {4}", cmd, ch, d1, d2, data));
            }), 5);
            api.CallbackMidiDevicesEventRawReceivedSet(input, Keep<CallbackMidiDevicesEventRawReceived>((id, buffer, length, ts, data) =>
            {
                var bytes = new byte[length];
                Marshal.Copy(buffer, bytes, 0, length);
                lock (received) received.Add("raw " + BitConverter.ToString(bytes));
            }), 0);
            api.MidiDevices.InputEventFilterSet(input, new char[] { (char)0xF0, '\0' }, 1);
            api.MidiDevices.InputOutputConnect(input, synth);

            rig.Send("F0 7E 7F F7");
            rig.Send("93 3C 7F");
            Assert.True(Rig.WaitFor(() => { lock (received) return received.Count == 2; }));
            Assert.Equal(new[] { "short 90 3 3C 7F 5", "raw 93-3C-7F" }, received);
            Assert.Equal(new[] { "93 3C 7F" }, rig.Lines("synth-out.midi"));

            api.MidiDevices.InputOutputDisconnect(input);
            rig.Send("83 3C 00");
            Assert.True(Rig.WaitFor(() => { lock (received) return received.Count == 4; }));
            Assert.Single(rig.Lines("synth-out.midi"));

            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, api.MidiDevices.EventWriteShort(output, 0xB0, 2, 0x07, 0x40));
            api.MidiDevices.EventWriteShort(output, 0xC0, 0, 5, 0);
            api.MidiDevices.EventWriteRaw(output, new char[] { (char)0xF0, (char)0x01, (char)0xF7 }, 3);
            Assert.Equal(new[] { "B2 07 40", "C0 05", "F0 01 F7" }, rig.Lines());

            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, api.MidiDevices.Close(output));
            Assert.False(api.MidiDevices.IsOpened(output));
        }

        [Fact]
        public void ConsoleConnectionAndEvents()
        {
            AddButtonAndRange();
            short input = Open(true, 0), output = Open(false, 0), inId = 0, outId = 0;
            Assert.False(api.MidiDjConsole.IsConnected(ref inId, ref outId));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, api.MidiDjConsole.Connect(input, output));
            Assert.True(api.MidiDjConsole.IsConnected(ref inId, ref outId));
            Assert.Equal(input, inId);
            Assert.Equal(output, outId);

            api.CallbackMidiDjConsoleEventButtonPressedSet(Keep<CallbackMidiDjConsoleEventButtonPressed>((name, length, ts, data) => { lock (events) events.Add("pressed " + name + " " + data); }), 1);
            api.CallbackMidiDjConsoleEventButtonReleasedSet(Keep<CallbackMidiDjConsoleEventButtonReleased>((name, length, ts, data) => { lock (events) events.Add("released " + name); }), 0);
            api.CallbackMidiDjConsoleEventRangeMovedSet(Keep<CallbackMidiDjConsoleEventRangeMoved>((name, length, value, ts, data) => { lock (events) events.Add("moved " + name + " " + value); }), 0);
            api.CallbackMidiDjConsoleEventUnmappedSet(Keep<CallbackMidiDjConsoleEventUnmapped>((cmd, ch, d1, d2, ts, data) => { lock (events) events.Add(string.Format("unmapped {0:X2} {1} {2:X2} {3:X2}", cmd, ch, d1, d2)); }), 0);

            rig.Send("90 3C 7F");
            rig.Send("80 3C 00");
            rig.Send("B1 07 20");
            rig.Send("B0 07 20");
            Assert.True(Rig.WaitFor(() => { lock (events) return events.Count == 4; }));
            Assert.Equal(new[] { "pressed Play 1", "released Play", "moved Volume 32", "unmapped B0 0 07 20" }, events);

            api.MidiDjConsole.EnableMappedEvents(false);
            rig.Send("90 3C 7F");
            Assert.True(Rig.WaitFor(() => { lock (events) return events.Count == 5; }));
            Assert.Equal("unmapped 90 0 3C 7F", events[4]);

            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, api.MidiDjConsole.Disconnect());
            Assert.False(api.MidiDjConsole.IsConnected(ref inId, ref outId));
        }

        [Fact]
        public void ProfileItemsAndInfo()
        {
            var c = api.MidiDjConsole;
            AddButtonAndRange();
            c.ProfileItemAdd("Sync", enumDjConsoleItemType.DJC_ITEM_TYPE_LED, "Sync led", "");
            int count = 0;
            c.ProfileItemCountGet(ref count);
            Assert.Equal(3, count);
            c.ProfileTypedItemCountGet(enumDjConsoleItemType.DJC_ITEM_TYPE_RANGE, ref count);
            Assert.Equal(1, count);
            Assert.Equal("Sync", c.ProfileItemNameGet(2));
            Assert.Equal("Volume", c.ProfileTypedItemNameGet(enumDjConsoleItemType.DJC_ITEM_TYPE_RANGE, 0));
            Assert.True(c.ProfileItemExistsByName("Play"));

            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, c.ProfileItemModify("Play", enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON_WITH_LED, "Play and led", "t"));
            var type = enumDjConsoleItemType.DJC_ITEM_TYPE_ALL;
            c.ProfileItemTypeGet("Play", ref type);
            Assert.Equal(enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON_WITH_LED, type);
            Assert.Equal("Play and led", c.ProfileItemInfoStringGet("Play", enumProfileItemInfoStringType.DJC_ITEM_STRING_DESCRIPTION));
            Assert.Equal("t", c.ProfileItemInfoStringGet("Play", enumProfileItemInfoStringType.DJC_ITEM_STRING_TAG));

            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, c.ProfileItemRemove("Volume"));
            Assert.False(c.ProfileItemExistsByName("Volume"));
            Assert.Equal("Sync", c.ProfileItemNameGet(1));

            c.ProfileInfoStringSet(enumProfileInfoStringType.PROF_INFO_STRING_AUTHOR, "Jo Ann");
            Assert.Equal("Jo Ann", c.ProfileInfoStringGet(enumProfileInfoStringType.PROF_INFO_STRING_AUTHOR));
            int vendor = -1, product = -1;
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, c.ProfileInfoIdentifiersGet(ref vendor, ref product));
            Assert.Equal(0, vendor + product);

            c.ProfileReset();
            c.ProfileItemCountGet(ref count);
            Assert.Equal(0, count);
            Assert.Equal("", c.ProfileInfoStringGet(enumProfileInfoStringType.PROF_INFO_STRING_AUTHOR));
        }

        [Fact]
        public void MidiMappings()
        {
            var c = api.MidiDjConsole;
            AddButtonAndRange();
            c.ProfileItemAdd("Loop", enumDjConsoleItemType.DJC_ITEM_TYPE_LED, "", "");
            c.ProfileItemAdd("Track", enumDjConsoleItemType.DJC_ITEM_TYPE_DISPLAY, "", "");
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, c.ProfileLedMidiCommandSet("Loop", 0x90, 0x80, 0x91, 2, 0x30, 0x31, 0x32));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, c.ProfileDisplayMidiCommandSet("Track", 0xB0, 3, 0x48));

            short a = 0, b = 0, ch = 0, d = 0, e = 0, f = 0, g = 0;
            c.ProfileButtonMidiCommandGet("Play", ref a, ref b, ref ch, ref d, ref e);
            Assert.Equal(new short[] { 0x90, 0x80, 0, 0x3C, 0x3C }, new[] { a, b, ch, d, e });
            c.ProfileRangeMidiCommandGet("Volume", ref a, ref ch, ref d);
            Assert.Equal(new short[] { 0xB0, 1, 0x07 }, new[] { a, ch, d });
            c.ProfileLedMidiCommandGet("Loop", ref a, ref b, ref ch, ref d, ref e, ref f, ref g);
            Assert.Equal(new short[] { 0x90, 0x80, 0x91, 2, 0x30, 0x31, 0x32 }, new[] { a, b, ch, d, e, f, g });
            c.ProfileDisplayMidiCommandGet("Track", ref a, ref ch, ref d);
            Assert.Equal(new short[] { 0xB0, 3, 0x48 }, new[] { a, ch, d });

            Assert.Equal("Play", c.ProfileButtonNameGetByMidiCommand(0x90, 0x80, 0, 0x3C, 0x3C));
            Assert.Equal("Volume", c.ProfileRangeNameGetByMidiCommand(0xB0, 1, 0x07));
            Assert.Equal("Loop", c.ProfileLedNameGetByMidiCommand(0x90, 0x80, 0x91, 2, 0x30, 0x31, 0x32));
            Assert.Equal("Track", c.ProfileDisplayNameGetByMidiCommand(0xB0, 3, 0x48));
        }

        [Fact]
        public void ProfileFiles()
        {
            var c = api.MidiDjConsole;
            AddButtonAndRange();
            c.ProfileInfoStringSet(enumProfileInfoStringType.PROF_INFO_STRING_NAME, "My profile");
            string hex = rig.PathOf("hex.xml"), dec = rig.PathOf("dec.xml");
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, c.ProfileSaveWithoutDevice(hex, true));
            Assert.Contains("\"0x3C\"", File.ReadAllText(hex));
            Connect();
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, c.ProfileSave(dec, false));
            Assert.Contains("\"60\"", File.ReadAllText(dec));

            c.ProfileReset();
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, c.ProfileLoad(dec));
            Assert.Equal("My profile", c.ProfileInfoStringGet(enumProfileInfoStringType.PROF_INFO_STRING_NAME));
            Assert.Equal("Console", c.ProfileInfoStringGet(enumProfileInfoStringType.PROF_INFO_STRING_DEVICE_NAME));
            int vendor = 0, product = 0;
            c.ProfileInfoIdentifiersGet(ref vendor, ref product);
            Assert.Equal(new[] { 0x06F8, 0xB105 }, new[] { vendor, product });
            c.ProfileReset();
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, c.ProfileLoad(hex));
            Assert.Equal("Volume", c.ProfileRangeNameGetByMidiCommand(0xB0, 1, 0x07));

            int count = 0;
            c.ProfileInternalCountGet(ref count);
            Assert.Equal(3, count);
            Assert.Equal("Numark DJ2GO", c.ProfileInternalNameGet(enumInternalProfiles.PROFILE_NUMARK_DJ2GO));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, c.ProfileInternalLoad(enumInternalProfiles.PROFILE_NUMARK_DJ2GO));
            Assert.Equal("Numark DJ2GO", c.ProfileInfoStringGet(enumProfileInfoStringType.PROF_INFO_STRING_NAME));
            c.ProfileTypedItemCountGet(enumDjConsoleItemType.DJC_ITEM_TYPE_RANGE, ref count);
            Assert.Equal(2, count);
        }

        [Fact]
        public void Outputs()
        {
            var c = api.MidiDjConsole;
            c.ProfileItemAdd("Loop", enumDjConsoleItemType.DJC_ITEM_TYPE_LED, "", "");
            c.ProfileLedMidiCommandSet("Loop", 0x90, 0x80, 0xA0, 2, 0x30, 0x31, 0x32);
            c.ProfileItemAdd("Track", enumDjConsoleItemType.DJC_ITEM_TYPE_DISPLAY, "", "");
            c.ProfileDisplayMidiCommandSet("Track", 0xB0, 3, 0x48);
            Connect();

            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, c.ProfileLedSwitch("Loop", true));
            c.ProfileLedSwitch("Loop", false);
            c.ProfileLedBlink("Loop", false, 0);
            c.ProfileDisplayDataSet("Track", 0);
            Assert.Equal(new[] { "92 30 7F", "82 31 00", "A2 32 7F", "B3 48 00" }, rig.Lines());

            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, c.ProfileLedBlink("Loop", true, 50));
            Assert.True(Rig.WaitFor(() => rig.Lines().Length >= 8));
            c.ProfileLedSwitch("Loop", false);
            string[] lines = rig.Lines();
            Assert.Equal(new[] { "92 30 7F", "82 31 00", "92 30 7F", "82 31 00" }, lines.Skip(4).Take(4));
            System.Threading.Thread.Sleep(150);
            Assert.Equal(lines.Length, rig.Lines().Length);
        }

        [Fact]
        public void DisplaySegments()
        {
            var c = api.MidiDjConsole;
            Assert.False(c.DisplaySegmentManagementAvailable());
            Connect();
            Assert.True(c.DisplaySegmentManagementAvailable());
            int count = 0, cells = 0;
            short channel = -1;
            c.DisplaySegmentCountGet(ref count);
            Assert.Equal(2, count);
            Assert.Equal("Display segment 2", c.DisplaySegmentInfoGet(1, ref channel, ref cells));
            Assert.Equal(1, channel);
            Assert.Equal(16, cells);

            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, c.DisplaySegmentStringShow(1, "DJ".ToCharArray(), 2));
            string[] lines = rig.Lines();
            Assert.Equal(16, lines.Length);
            Assert.Equal(new[] { "B1 01 44", "B1 02 4A", "B1 03 20" }, lines.Take(3));
            Assert.Equal("B1 10 20", lines[15]);

            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, c.DisplaySegmentSymbolShow(0, Convert.ToInt16('@'), 16));
            Assert.Equal("B0 10 40", rig.Lines()[16]);

            c.DisplaySegmentStringScroll(0, "AB".ToCharArray(), 2, 50);
            Assert.True(Rig.WaitFor(() => rig.Lines().Length >= 17 + 32));
            c.DisplaySegmentStringShow(0, null, 0);
            lines = rig.Lines();
            // The second frame has moved one cell: B on cell 1.
            Assert.Equal(new[] { "B0 01 41", "B0 02 42" }, lines.Skip(17).Take(2));
            Assert.Equal("B0 01 42", lines[17 + 16]);
            int shown = lines.Length;
            System.Threading.Thread.Sleep(150);
            Assert.Equal(shown, rig.Lines().Length);
        }

        [Fact]
        public void VirtualKeyboard()
        {
            var k = api.MidiVirtualKeyboard;
            IntPtr keyboard = k.Create(IntPtr.Zero, 0, 0, 400, 80, 36, 83, true, enumDjcMidiKeyboardOrientations.MIDI_KEYBOARD_ORIENT_HORIZONTAL);
            Assert.NotEqual(IntPtr.Zero, keyboard);
            var notes = new List<string>();
            api.CallbackMidiKeyboardNotificationSet(Keep<CallbackMidiKeyboardNotification>((h, note, pressed, simulated, data) =>
            {
                lock (notes) notes.Add(string.Format("{0} {1} {2} {3}", h == (int)keyboard, note, pressed, simulated));
            }), 0);

            var settings = new MIDI_VIRTUAL_KEYBOARD_SETTINGS();
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, k.GraphicalSettingsGet(keyboard, ref settings));
            Assert.Equal(Color.White.ToArgb(), settings.colorWhiteKeys.ToArgb());
            settings.colorWhiteKeysPressed = Color.FromArgb(0x12, 0x34, 0x56);
            settings.colorBlackKeys = Color.Empty;
            k.GraphicalSettingsSet(keyboard, settings);
            var read = new MIDI_VIRTUAL_KEYBOARD_SETTINGS();
            k.GraphicalSettingsGet(keyboard, ref read);
            Assert.Equal(Color.FromArgb(0x12, 0x34, 0x56).ToArgb(), read.colorWhiteKeysPressed.ToArgb());
            Assert.Equal(Color.Black.ToArgb(), read.colorBlackKeys.ToArgb());

            short input = Open(true, 0), output = Open(false, 0);
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, k.MidiOutputConnect(keyboard, output));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, k.Note(keyboard, 60, 100));
            k.Note(keyboard, 60, 0);
            Assert.Equal(new[] { "True 60 1 1", "True 60 0 1" }, notes);
            Assert.Equal(new[] { "90 3C 64", "80 3C 00" }, rig.Lines());

            k.MidiInputConnect(keyboard, input);
            rig.Send("90 40 50");
            Assert.True(Rig.WaitFor(() => { lock (notes) return notes.Count == 3; }));
            Assert.Equal("True 64 1 1", notes[2]);
            k.MidiInputDisconnect(keyboard);
            k.MidiOutputDisconnect(keyboard);
            k.Note(keyboard, 64, 0);
            Assert.Equal(3, rig.Lines().Length);

            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, k.RangeSet(keyboard, 48, 60));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_VALUE_OUT_OF_RANGE, k.Note(keyboard, 36, 100));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, k.Move(keyboard, 10, 10, 200, 40));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, k.Show(keyboard, false));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, k.Refresh(keyboard));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, k.Destroy(keyboard));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_KEYBOARD, k.Refresh(keyboard));
        }

        [Fact]
        public void ProfileItemErrors()
        {
            var c = api.MidiDjConsole;
            AddButtonAndRange();
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NAME_ALREADY_AVAILABLE, c.ProfileItemAdd("Play", enumDjConsoleItemType.DJC_ITEM_TYPE_LED, "", ""));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_MISSING_ITEM_NAME, c.ProfileItemAdd("", enumDjConsoleItemType.DJC_ITEM_TYPE_LED, "", ""));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_UNSUPPORTED_ITEM, c.ProfileItemAdd("All", enumDjConsoleItemType.DJC_ITEM_TYPE_ALL, "", ""));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_ITEM, c.ProfileItemModify("Nothing", enumDjConsoleItemType.DJC_ITEM_TYPE_LED, "", ""));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_ITEM, c.ProfileItemRemove("Nothing"));
            Assert.Equal("", c.ProfileItemNameGet(2));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_VALUE_OUT_OF_RANGE, api.LastError);
            Assert.Equal("", c.ProfileTypedItemNameGet(enumDjConsoleItemType.DJC_ITEM_TYPE_RANGE, 1));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_VALUE_OUT_OF_RANGE, api.LastError);
            Assert.Equal("", c.ProfileItemInfoStringGet("Nothing", enumProfileItemInfoStringType.DJC_ITEM_STRING_TAG));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_ITEM, api.LastError);
        }

        [Fact]
        public void MappingErrors()
        {
            var c = api.MidiDjConsole;
            AddButtonAndRange();
            short a = 0, b = 0, d = 0;
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_UNSUPPORTED_ITEM, c.ProfileRangeMidiCommandSet("Play", 0xB0, 0, 1));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_UNSUPPORTED_ITEM, c.ProfileLedMidiCommandSet("Play", 0x90, 0x80, 0, 0, 1, 1, 0));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_UNSUPPORTED_ITEM, c.ProfileDisplayMidiCommandGet("Volume", ref a, ref b, ref d));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_ITEM, c.ProfileRangeMidiCommandGet("Nothing", ref a, ref b, ref d));
            // A look-up needs all the values: one differing value finds nothing.
            Assert.Equal("", c.ProfileButtonNameGetByMidiCommand(0x90, 0x80, 0, 0x3C, 0x3D));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_ITEM, api.LastError);
            Assert.Equal("", c.ProfileDisplayNameGetByMidiCommand(0xB0, 1, 0x07));
        }

        [Fact]
        public void ProfileFileErrors()
        {
            var c = api.MidiDjConsole;
            AddButtonAndRange();
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_CONSOLE_NOT_CONNECTED, c.ProfileSave(rig.PathOf("p.xml"), true));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_CANNOT_CREATE_FILE, c.ProfileSaveWithoutDevice(rig.PathOf("missing/p.xml"), true));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_FILE, c.ProfileLoad(rig.PathOf("none.xml")));
            File.WriteAllText(rig.PathOf("other.xml"), "<Other/>");
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_FILE, c.ProfileLoad(rig.PathOf("other.xml")));
            int count = 0;
            c.ProfileItemCountGet(ref count);
            Assert.Equal(2, count);
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_PROFILE, c.ProfileInternalLoad((enumInternalProfiles)3));
            Assert.Equal("", c.ProfileInternalNameGet((enumInternalProfiles)(-1)));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_PROFILE, api.LastError);
        }

        [Fact]
        public void DeviceErrors()
        {
            short id = 0;
            int vendor = 0, product = 0;
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_MIDI_DEVICE, api.MidiDevices.Open(true, 1, ref id));
            Assert.Equal("", api.MidiDevices.InfoGet(true, 5, enumInfoStringType.INFO_STRING_TYPE_PRODUCT, ref vendor, ref product));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_MIDI_DEVICE, api.LastError);
            Assert.False(api.MidiDevices.IsOpened(0));
            short input = Open(true, 0);
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_MIDI_DEVICE, api.MidiDevices.EventWriteShort(input, 0x90, 0, 1, 1));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_MIDI_DEVICE, api.MidiDjConsole.Connect(input, input));
            api.MidiDevices.Close(input);
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_DEVICE_CLOSED, api.MidiDevices.Close(input));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_DEVICE_CLOSED, api.MidiDevices.InputEventFilterSet(input, new char[] { (char)0xF0 }, 1));
        }

        [Fact]
        public void OutputAndDisplayErrors()
        {
            var c = api.MidiDjConsole;
            AddButtonAndRange();
            c.ProfileItemAdd("Sync", enumDjConsoleItemType.DJC_ITEM_TYPE_LED, "", "");
            int count = 0;
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_CONSOLE_NOT_CONNECTED, c.ProfileLedSwitch("Sync", true));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NO_DISPLAY, c.DisplaySegmentCountGet(ref count));
            Connect();
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_UNSUPPORTED_ITEM, c.ProfileLedSwitch("Play", true));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_UNSUPPORTED_ITEM, c.ProfileLedBlink("Sync", false, 0));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_UNSUPPORTED_ITEM, c.ProfileDisplayDataSet("Volume", 1));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_DISPLAY_SEGMENT, c.DisplaySegmentStringShow(2, "A".ToCharArray(), 1));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_DISPLAY_CELL, c.DisplaySegmentSymbolShow(0, 64, 0));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_DISPLAY_CELL, c.DisplaySegmentSymbolShow(0, 64, 17));
            Assert.Empty(rig.Lines());
        }

        [Fact]
        public void KeyboardErrors()
        {
            var k = api.MidiVirtualKeyboard;
            Assert.Equal(IntPtr.Zero, k.Create(IntPtr.Zero, 0, 0, 10, 10, 60, 48, false, enumDjcMidiKeyboardOrientations.MIDI_KEYBOARD_ORIENT_HORIZONTAL));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_VALUE_OUT_OF_RANGE, api.LastError);
            Assert.Equal(IntPtr.Zero, k.Create(IntPtr.Zero, 0, 0, 10, 10, 0, 128, false, enumDjcMidiKeyboardOrientations.MIDI_KEYBOARD_ORIENT_HORIZONTAL));
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_INVALID_KEYBOARD, k.Note((IntPtr)12345, 60, 100));
            IntPtr keyboard = k.Create(IntPtr.Zero, 0, 0, 10, 10, 48, 60, false, enumDjcMidiKeyboardOrientations.MIDI_KEYBOARD_ORIENT_HORIZONTAL);
            var notes = new List<int>();
            api.CallbackMidiKeyboardNotificationSet(Keep<CallbackMidiKeyboardNotification>((h, note, pressed, simulated, data) => notes.Add(note)), 0);
            // Created without bSendEventNotif: no notification.
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_NOERROR, k.Note(keyboard, 50, 100));
            Assert.Empty(notes);
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_VALUE_OUT_OF_RANGE, k.Note(keyboard, 61, 100));
            short output = Open(false, 0);
            api.MidiDevices.Close(output);
            Assert.Equal(enumDjcErrorCodes.ERR_DJC_DEVICE_CLOSED, k.MidiOutputConnect(keyboard, output));
        }
    }
}
