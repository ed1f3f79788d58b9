/*
 * Exposes a COM-visible object that wraps a native DJ console engine, picking a 64-bit or 32-bit
 * engine wrapper when it is constructed. The main object owns three helper objects, for MIDI
 * devices, the DJ console and a virtual keyboard. Init gives each helper a reference back to the
 * owner, through which it reaches the shared engine wrapper, the instance id and the last-error
 * field. Most engine calls store their integer result, cast to enumDjcErrorCodes, in that shared
 * field and return it, so LastError reflects the latest such call made through the owner or any
 * helper. Init must run before the helpers are used, and Dispose ends the engine instance Init
 * started.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ActiveDjConsoleNetApi
{
    /// <summary>
    /// Adds no members of its own; it inherits everything from ActiveDjConsoleNetApiObj and is kept
    /// out of COM registration by ComVisible(false).
    /// </summary>
    [ComVisible(false)]
    public class ActiveDjConsoleNetApi : ActiveDjConsoleNetApiObj
    {
        public ActiveDjConsoleNetApi()
        {
        }
    }

    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this object only through
    /// IActiveDjConsoleNetApiObj, and the Guid and ProgId fix its registration identity.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3E1F7B46-2FD4-4421-8C7D-D3E359171388")]
    [ProgId("ActiveDjConsoleNetApiObj.ActiveDjConsoleNetApiObj")]
    public class ActiveDjConsoleNetApiObj : IActiveDjConsoleNetApiObj
    {
        /// <summary>
        /// Counts objects constructed in the process and is never decremented, so each instance
        /// receives a distinct id starting at 1.
        /// </summary>
        static int g_nInstances;
        /// <summary>
        /// Passed to the engine as the instance handle in DotNetInit and DotNetExit, and as the
        /// owner id when instance-wide callbacks are set and devices are opened.
        /// </summary>
        internal int m_nId;

        /// <summary>
        /// Stops Init from running twice and keeps Dispose from exiting an engine instance that was
        /// never started.
        /// </summary>
        bool m_bInitialized;
        /// <summary>
        /// Internal so the helper classes can write the result of their own engine calls here.
        /// </summary>
        internal enumDjcErrorCodes m_nLastError;

        public ClassMidiDevices MidiDevices;
        public ClassMidiDjConsole MidiDjConsole;
        public ClassMidiVirtualKeyboard MidiVirtualKeyboard;
        /// <summary>
        /// Holds either the DJCx64 or the DJCx86 wrapper, chosen once in the constructor; every
        /// engine call in the file goes through it.
        /// </summary>
        internal DjConsRenvatecEngWrapper.djcWrapper DJC;

        /// <summary>
        /// Hidden from the editor and returning the same objects as the public fields, these
        /// getters give callers a method form of access to the helpers.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ClassMidiDevices MidiDevicesGet()
        {
            return MidiDevices;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ClassMidiDjConsole MidiDjConsoleGet()
        {
            return MidiDjConsole;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ClassMidiVirtualKeyboard MidiVirtualKeyboardGet()
        {
            return MidiVirtualKeyboard;
        }

        public ActiveDjConsoleNetApiObj()
        {
            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so the wrapper matching
            // the process bitness is created.
            if (IntPtr.Size == 8)
            {
                DJC = new DjConsRenvatecEngWrapper.DJCx64();
            }
            else
            {
                DJC = new DjConsRenvatecEngWrapper.DJCx86();
            }
            m_bInitialized = false;

            // The helpers have no back reference until Init passes them this object, so their
            // methods cannot reach the engine before then.
            MidiDevices = new ClassMidiDevices();
            MidiDjConsole = new ClassMidiDjConsole();
            MidiVirtualKeyboard = new ClassMidiVirtualKeyboard();
            // Incrementing before assigning gives the first object id 1, the second id 2, and so
            // on.
            g_nInstances++;
            m_nId = g_nInstances;
        }

        /// <summary>
        /// Packs the colour as BGR with red in the low byte and drops alpha: R=0x12, G=0x34, B=0x56
        /// gives 0x563412. An empty colour maps to -1, which no packed colour can equal because the
        /// largest is 0x00FFFFFF.
        /// </summary>
        internal int ColorToInt(System.Drawing.Color color)
        {
            // in .net Color.White.ToArgb() = -1
            // means also that Color.Empty.ToArgb() = 0
            // However, since BGR is expected, we use here our own conversion

            if (color.IsEmpty)
            {
                return -1;
            }

            return color.R | (color.G << 8) | (color.B << 16);
        }

        /// <summary>
        /// Reverses ColorToInt: 0x563412 yields red 0x12, green 0x34 and blue 0x56, and bits above
        /// the low 24 are masked away. The outputs are zeroed first so they are defined even when
        /// -1 makes it return false.
        /// </summary>
        internal bool GetRGB(int colorRGB, out int red, out int green, out int blue)
        {
            red = 0;
            green = 0;
            blue = 0;

            if (colorRGB == -1)
            {
                return false;
            }

            red   = colorRGB & 0x000000FF;
            green = (colorRGB & 0x0000FF00) >> 8;
            blue  = (colorRGB & 0x00FF0000) >> 16;
            return true;
        }

        public enumDjcErrorCodes LastError
        {
            get { return m_nLastError; }
        }

        /// <summary>
        /// A second call returns ERR_DJC_ALREADY_INITIALIZED without touching the engine. The
        /// engine is set up for this instance id before the helpers receive their back reference,
        /// and the flag is set only after all steps run.
        /// </summary>
        public enumDjcErrorCodes Init()
        {
            m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;
            if (m_bInitialized)
            {
                m_nLastError = enumDjcErrorCodes.ERR_DJC_ALREADY_INITIALIZED;
                return m_nLastError;
            }
            DJC.GetInitInfo(0, "adjconsnet");
            string imgConMaps = "rum.st;" + "Trum.st;";
            // Registers this object's id with the engine; later callback and Open calls send the
            // same id.
            DJC.DotNetInit((IntPtr)m_nId, imgConMaps);

            MidiVirtualKeyboard.Init(this);
            MidiDevices.Init(this);
            MidiDjConsole.Init(this);

            m_bInitialized = true;

            return m_nLastError;
        }

        /// <summary>
        /// Clearing the flag makes a repeated Dispose do nothing and lets Init run again later.
        /// </summary>
        public void Dispose()
        {
            if (m_bInitialized)
            {
                m_bInitialized = false;
                DJC.DotNetExit((IntPtr)m_nId);
                m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;
            }
        }

        public void AboutBox()
        {
            // Shown modally; the form gets a reference to this object.
            AboutBoxForm fForm = new AboutBoxForm();
            fForm.m_djConsole = this;
            fForm.ShowDialog();
        }

        /// <summary>
        /// Reads the file version resource of the assembly file on disk, not the assembly version.
        /// </summary>
        public string GetControlVersion()
        {
            // Note: AssemblyInfo::AssemblyFileVersion
            return System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;
        }

        public string GetControlTitle()
        {
            return System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileDescription;
        }

        public string GetEngineVersion()
        {
            // The engine's version uses comma-space separators, so "1, 2, 3" is returned as
            // "1.2.3".
            return DJC.GetVersion().Replace(", ", ".");
        }

        // Callbacks

        public enumDjcErrorCodes CallbackMidiDevicesEventShortReceivedSet(short nDeviceUniqueId, CallbackMidiDevicesEventShortReceived function, int nUserData)
        {
            // Device-level callbacks are keyed by the device unique id from Open; nUserData is
            // passed to the engine along with the delegate.
            m_nLastError = (enumDjcErrorCodes)DJC.CallbackInputShortMessageSet(nDeviceUniqueId, function, nUserData);
            return m_nLastError;
        }
        public enumDjcErrorCodes CallbackMidiDevicesEventRawReceivedSet(short nDeviceUniqueId, CallbackMidiDevicesEventRawReceived function, int nUserData)
        {
            m_nLastError = (enumDjcErrorCodes)DJC.CallbackInputRawMessageSet(nDeviceUniqueId, function, nUserData);
            return m_nLastError;
        }
        public enumDjcErrorCodes CallbackMidiDevicesConfigChangedSet(CallbackMidiDevicesConfigChanged function, int nUserData)
        {
            // Instance-wide callbacks are keyed by this object's m_nId rather than by a device.
            m_nLastError = (enumDjcErrorCodes)DJC.CallbackConfigChangeSet(m_nId, function, nUserData);
            return m_nLastError;
        }

        public enumDjcErrorCodes CallbackMidiDevicesOpenRemovedSet(CallbackMidiDevicesOpenRemoved function, int nUserData)
        {
            m_nLastError = (enumDjcErrorCodes)DJC.CallbackOpenRemovedSet(m_nId, function, nUserData);
            return m_nLastError;
        }

        public enumDjcErrorCodes CallbackMidiDjConsoleEventUnmappedSet(CallbackMidiDjConsoleEventUnmapped function, int nUserData)
        {
            m_nLastError = (enumDjcErrorCodes)DJC.CallbackUnmappedSet(m_nId, function, nUserData);
            return m_nLastError;
        }
        public enumDjcErrorCodes CallbackMidiDjConsoleEventButtonPressedSet(CallbackMidiDjConsoleEventButtonPressed function, int nUserData)
        {
            m_nLastError = (enumDjcErrorCodes)DJC.CallbackButtonPressedSet(m_nId, function, nUserData);
            return m_nLastError;
        }
        public enumDjcErrorCodes CallbackMidiDjConsoleEventButtonReleasedSet(CallbackMidiDjConsoleEventButtonReleased function, int nUserData)
        {
            m_nLastError = (enumDjcErrorCodes)DJC.CallbackButtonReleasedSet(m_nId, function, nUserData);
            return m_nLastError;
        }
        public enumDjcErrorCodes CallbackMidiDjConsoleEventRangeMovedSet(CallbackMidiDjConsoleEventRangeMoved function, int nUserData)
        {
            m_nLastError = (enumDjcErrorCodes)DJC.CallbackRangeMovedSet(m_nId, function, nUserData);
            return m_nLastError;
        }

        public enumDjcErrorCodes CallbackMidiKeyboardNotificationSet(CallbackMidiKeyboardNotification function, int nUserData)
        {
            m_nLastError = (enumDjcErrorCodes)DJC.CallbackKeyboardNotificationSet(m_nId, function, nUserData);
            return m_nLastError;
        }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A08D3E55-9172-4FD6-AE11-14299DA4B863")]
    [ProgId("ActiveDjConsoleNetApiObj.ClassMidiDevices")]
    public class ClassMidiDevices : IClassMidiDevices
    {
        /// <summary>
        /// Null until Init on the owner sets it; every method here dereferences it.
        /// </summary>
        private ActiveDjConsoleNetApiObj m_djConsole;
        public ClassMidiDevices()
        {
        }
        internal void Init(ActiveDjConsoleNetApiObj sender)
        {
            m_djConsole = sender;
        }

        public enumDjcErrorCodes CountGet(bool bInput, ref int nCount)
        {
            // bInput chooses between input and output devices; the engine writes the count through
            // the ref parameter.
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDevicesCountGet(bInput, ref nCount);
            return m_djConsole.m_nLastError;
        }

        public string InfoGet(bool bInput, int nDeviceIndex, enumInfoStringType nInfoStringType, ref int nVendorId, ref int nProductId)
        {
            // The engine fills a 1024-char buffer. On success the trimmed name is returned; on
            // failure the engine's code becomes the last error and an empty string is returned.
            char[] Name = new char[1024];
            int ret = m_djConsole.DJC.MidiDevicesInfoGet(bInput, nDeviceIndex, (short)nInfoStringType, ref nVendorId, ref nProductId, Name, 1024);
            if (ret == 0)
            {
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;
                string strName = new string(Name);
                // The string keeps all 1024 chars; the NUL fill after the name is dropped, then
                // any padding and whitespace.
                strName = strName.TrimEnd('\0');
                return strName.Trim();
            }
            else
            {
                m_djConsole.m_nLastError = (enumDjcErrorCodes)ret;
                return "";
            }
        }

        /// <summary>
        /// Same as InfoGet, but the device is named by the unique id from Open instead of by its
        /// enumeration index.
        /// </summary>
        public string InfoGetByUniqueId(bool bInput, short nDeviceUniqueId, enumInfoStringType nInfoStringType, ref int nVendorId, ref int nProductId)
        {
            char[] Name = new char[1024];
            int ret = m_djConsole.DJC.MidiDevicesInfoGetByUniqueId(bInput, nDeviceUniqueId, (short)nInfoStringType, ref nVendorId, ref nProductId, Name, 1024);
            if (ret == 0)
            {
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;
                string strName = new string(Name);
                strName = strName.TrimEnd('\0');
                return strName.Trim(); 
            }
            else
            {
                m_djConsole.m_nLastError = (enumDjcErrorCodes)ret;
                return "";
            }
        }

        public void Reset()
        {
            // The engine's result is not kept, so LastError still holds the previous call's code.
            m_djConsole.DJC.MidiDevicesReset();
        }

        public enumDjcErrorCodes Open(bool bInput, int nDeviceIndex, ref short nDeviceUniqueId)
        {
            // Opens the device at an index in the enumeration that CountGet counts, and passes the
            // owner's id. The engine writes the unique id through the ref parameter, and Close,
            // the write methods, filtering and callbacks all take that id.
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDevicesOpen(m_djConsole.m_nId, bInput, nDeviceIndex, ref nDeviceUniqueId);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes Close(short nDeviceUniqueId)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDevicesClose(nDeviceUniqueId);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes EventWriteShort(short nDeviceUniqueId, short nMidiCommand, short nMidiChannel, short nMidiData1, short nMidiData2)
        {
            // The MIDI command, channel and two data values are passed separately to the engine.
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDevicesEventWriteShort(nDeviceUniqueId, nMidiCommand, nMidiChannel, nMidiData1, nMidiData2);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes EventWriteRaw(short nDeviceUniqueId, char[] pBuffer, int nBufferLen)
        {
            // The caller supplies both the char buffer and its length, and the length is passed on
            // unchanged.
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDevicesEventWriteRaw(nDeviceUniqueId, pBuffer, nBufferLen);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes InputEventFilterSet(short nDeviceUniqueId, char[] pBuffer, int nBufferLen)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDevicesInputEventFilterSet(nDeviceUniqueId, pBuffer, nBufferLen);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes InputOutputConnect(short nInputDeviceUniqueId, short nOutputDeviceUniqueId)
        {
            // Asks the engine to attach the input device to the output device;
            // InputOutputDisconnect needs only the input's unique id.
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDevicesAttachInputToOutput(nInputDeviceUniqueId, nOutputDeviceUniqueId);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes InputOutputDisconnect(short nInputDeviceUniqueId)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDevicesDetachInputFromOutput(nInputDeviceUniqueId);
            return m_djConsole.m_nLastError;
        }

        public bool IsOpened(short nDeviceUniqueId)
        {
            // Any nonzero engine result counts as opened, and m_nLastError is left untouched.
            int res = m_djConsole.DJC.MidiDevicesIsOpened(nDeviceUniqueId);
            if (res == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
