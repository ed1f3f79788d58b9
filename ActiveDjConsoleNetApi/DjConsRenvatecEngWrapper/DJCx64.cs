/*
 * Exposes the native MIDI and DJ-console engine to managed callers through the djcWrapper
 * interface, using assembly-internal extern declarations grouped by region: engine setup, device
 * enumeration and opening, event writing and reading, virtual keyboard windows, input-to-output
 * routing, DJ-console connection and profile editing, and callback registration. Each public
 * method passes its arguments to the import of the same name with a djc prefix, and the native
 * status value comes back the same way. Devices are addressed by the Int16 id that MidiDevicesOpen
 * writes through its ref argument, keyboards by the Int32 value MidiKeyboardCreate returns, and
 * console calls by the control handle the caller supplies. Text comes back from the engine through
 * caller-allocated char[] buffers, except in GetVersion, which allocates its own buffer and turns
 * it into a string. The class has no fields, so any state between calls lives inside the engine.
 */
using System;
using System.Runtime.InteropServices;
using ActiveDjConsoleNetApi;

namespace DjConsRenvatecEngWrapper
{
    /// <summary>
    /// Binds each djcWrapper member to the 64-bit engine DjConsRenvatecEng64.dll. Every public method
    /// forwards its arguments unchanged and returns the native result as it is, with no checks or
    /// conversions in between. The library is loaded on the first call to any import, so a missing
    /// or wrong-bitness DLL fails at that call, not when this class is created.
    /// </summary>
    class DJCx64 : djcWrapper
    {
        #region System

        /// <summary>
        /// The I1 return attribute makes the result read as a one-byte boolean; without it the
        /// marshaler would read a four-byte Win32 BOOL. No CharSet is given, so szInitString is
        /// passed as a null-terminated ANSI copy. IntPtr keeps the window handle pointer-sized,
        /// which is 8 bytes in a 64-bit process.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool djcDotNetInit(IntPtr hWndCtrl, string szInitString);

        /// <summary>
        /// Takes the handle as IntPtr, like djcDotNetInit, while the handle-taking imports further
        /// down declare their handle as Int32. It returns nothing, so the caller gets no indication
        /// of success or failure.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern void djcDotNetExit(IntPtr hWndCtrl);

        /// <summary>
        /// szProductKey is converted to ANSI text because no CharSet is declared, and nVersion
        /// travels as a 16-bit value. The I1 attribute makes the native result read as one byte.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool djcGetInitInfo(Int16 nVersion, String szProductKey);

        /// <summary>
        /// Takes no arguments and returns an int by value, so it needs no marshaling attributes.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern int djcGetInternalBuild();

        /// <summary>
        /// The char[] is marshaled as an [In, Out] C-style array. Under the default ANSI CharSet
        /// each element crosses as one byte, and the converted contents are copied back into the
        /// managed array after the call. lenBuffer gives the engine the capacity in elements.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern void djcGetVersion([In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, UInt32 lenBuffer);

        /// <summary>
        /// Returns the engine's own int error value. None of these imports set SetLastError, so
        /// Marshal.GetLastWin32Error does not reflect failures from them; this call is the way to
        /// query the engine's error.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern int djcGetLastError();
        #endregion

        #region Devices

        /// <summary>
        /// A bool parameter without MarshalAs crosses as a four-byte Win32 BOOL. nCount is passed
        /// by reference, so the engine writes the count into the caller's variable.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDevicesCountGet(bool bInput, ref int nCount);

        /// <summary>
        /// nVendorId and nProductId are written through pointers. lenBuffer is passed by value, so
        /// this call cannot report back how many characters the engine wrote. pBuffer elements
        /// cross as single ANSI bytes.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDevicesInfoGet(bool bInput, Int32 nIndex, Int16 nInfoStringType, ref int nVendorId, ref int nProductId, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, Int32 lenBuffer);

        /// <summary>
        /// Same shape as djcMidiDevicesInfoGet, except that the device is chosen by an Int16 unique
        /// id instead of an Int32 index.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDevicesInfoGetByUniqueId(bool bInput, Int16 nDeviceUniqueId, Int16 nInfoStringType, ref int nVendorId, ref int nProductId, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, Int32 lenBuffer);

        /// <summary>
        /// Takes and returns nothing, so this call shows no outcome.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern void djcMidiDevicesReset();

        /// <summary>
        /// Fills pBuffer as an [In, Out] ANSI char array, with lenBuffer passed by value as its
        /// capacity.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcDisconnectedDeviceTermination(bool bInput, Int16 nDisconnectedDevice, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, Int32 lenBuffer);

        /// <summary>
        /// nDeviceUniqueId is passed by reference. The id the engine writes there is the key that
        /// the later per-device imports take: close, is-opened, write, read, filter, attach and
        /// callback registration.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDevicesOpen(Int32 hWndCtrl, bool bInput, Int32 nIndex, ref Int16 nDeviceUniqueId);

        /// <summary>
        /// Takes only the Int16 id from djcMidiDevicesOpen; the window handle given at open time is
        /// not passed again.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDevicesClose(Int16 nDeviceUniqueId);

        /// <summary>
        /// Reports its answer as an Int16 rather than a bool, so callers compare numeric values.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDevicesIsOpened(Int16 nDeviceUniqueId);
        #endregion

        #region Events
        /// <summary>
        /// Command, channel and both data values each travel as a separate Int16, and nothing on
        /// the managed side packs them into a MIDI message.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDevicesEventWriteShort(Int16 nDeviceUniqueId, Int16 nCommand, Int16 nChannel, Int16 nData1, Int16 nData2);

        /// <summary>
        /// The buffer is marked [In, Out], so its contents are also copied back after the call.
        /// Under default ANSI marshaling each char crosses as one byte converted through the ANSI
        /// code page. nBufferLength is the element count.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDevicesEventWriteRaw(Int16 nDeviceUniqueId, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, Int32 nBufferLength);

        /// <summary>
        /// Uses the same [In, Out] ANSI char-array marshaling as djcMidiDevicesEventWriteRaw, with
        /// nBufferLen giving the element count.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDevicesInputEventFilterSet(Int16 nDeviceUniqueId, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, Int32 nBufferLen);

        /// <summary>
        /// Six outputs are passed by reference and written for the event named by nEventUniqueId.
        /// The Int16 fields receive device, command, channel and two data values; nTimeStamp is the
        /// only 32-bit output.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDevicesEventReadInt16(Int16 nEventUniqueId, ref Int16 nDeviceUniqueId, ref Int16 nCommand, ref Int16 nChannel, ref Int16 nData1, ref Int16 nData2, ref Int32 nTimeStamp);

        /// <summary>
        /// Writes a buffer length for a raw event through nBufferLength. djcMidiDevicesEventReadRaw
        /// takes a length of the same type, so the caller can size its array before reading.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDevicesEventReadRawInfoGet(Int16 nEventUniqueId, ref Int16 nDeviceUniqueId, ref Int32 nBufferLength, ref Int32 nTimeStamp);

        /// <summary>
        /// nBufferLength is passed by value here, so the caller supplies the size of the array it
        /// allocated, for example the length reported by djcMidiDevicesEventReadRawInfoGet.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDevicesEventReadRaw(Int16 nEventUniqueId, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, Int32 nBufferLength);
        #endregion

        #region Virtual Keyboard
        /// <summary>
        /// Returns the new keyboard's handle as an Int32, and every other keyboard import takes
        /// that value as hWndKeyboard. Position and size are four Int32 values, the note range is
        /// two Int16 values, and bSendEventNotif crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int32 djcMidiKeyboardCreate(Int32 hWndParent, Int32 hWndControl, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight, Int16 nLowNote, Int16 nHighNote, bool bSendEventNotif, Int16 nOrientation);

        /// <summary>
        /// Takes the handle returned by djcMidiKeyboardCreate and returns an Int16 status.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiKeyboardDestroy(Int32 hWndKeyboard);

        /// <summary>
        /// Sets, for an existing keyboard, the same low and high note pair that
        /// djcMidiKeyboardCreate takes at creation.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiKeyboardRangeSet(Int32 hWndKeyboard, Int16 nLowNote, Int16 nHighNote);

        /// <summary>
        /// Takes the same four placement values as creation, in the same order: x, y, width and
        /// height.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiKeyboardMove(Int32 hWndKeyboard, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight);

        /// <summary>
        /// Takes only the keyboard handle; nothing else is passed to the engine.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiKeyboardRefresh(Int32 hWndKeyboard);

        /// <summary>
        /// bShow crosses as a four-byte BOOL because it has no MarshalAs attribute.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiKeyboardShow(Int32 hWndKeyboard, bool bShow);

        /// <summary>
        /// Note and velocity are each passed as a separate Int16 for the given keyboard.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiKeyboardNote(Int32 hWndKeyboard, Int16 nNote, Int16 nVelocity);

        /// <summary>
        /// The settings struct is passed by reference, so the engine receives a pointer to the
        /// caller's struct data and its writes are visible in config after the call.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiKeyboardGetSettings(Int32 hWndKeyboard, ref MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL config);

        /// <summary>
        /// Uses the same by-reference struct as djcMidiKeyboardGetSettings; here the caller fills
        /// config before the call.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiKeyboardSetSettings(Int32 hWndKeyboard, ref MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL config);

        /// <summary>
        /// Binds the keyboard to an input device by the Int16 id from djcMidiDevicesOpen.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiKeyboardInputAttach(Int32 hWndKeyboard, Int16 nDeviceUniqueId);

        /// <summary>
        /// Takes only the keyboard handle, so no device id needs to be remembered to detach.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiKeyboardInputDetach(Int32 hWndKeyboard);

        /// <summary>
        /// Binds the keyboard to an output device by the Int16 id from djcMidiDevicesOpen.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiKeyboardOutputAttach(Int32 hWndKeyboard, Int16 nDeviceUniqueId);

        /// <summary>
        /// Counterpart of djcMidiKeyboardOutputAttach; it takes only the keyboard handle.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiKeyboardOutputDetach(Int32 hWndKeyboard);
        #endregion

        #region Direct

        /// <summary>
        /// Takes two opened device ids, the input first and the output second.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDevicesAttachInputToOutput(Int16 nInputDeviceUniqueId, Int16 nOutputDeviceUniqueId);

        /// <summary>
        /// Takes a single device id, unlike the two-id attach call.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDevicesDetachInputFromOutput(Int16 nDeviceUniqueId);

        #endregion

        #region DJ-Console

        /// <summary>
        /// Takes the input and output ids from djcMidiDevicesOpen together with the control handle.
        /// Every DJ-console import below is keyed by that same Int32 hWndCtrl.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDjConsoleConnect(Int16 nInputDeviceUniqueId, Int16 nOutputDeviceUniqueId, Int32 hWndCtrl);

        /// <summary>
        /// Needs only hWndCtrl; the device ids given at connect time are not passed again.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDjConsoleDisconnect(Int32 hWndCtrl);

        /// <summary>
        /// The I1 attribute makes the result read as one byte. The two device ids linked to
        /// hWndCtrl are written back through the ref arguments.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool djcMidiDjConsoleIsConnected(Int32 hWndCtrl, ref Int16 nInputDeviceUniqueId, ref Int16 nOutputDeviceUniqueId);
        #endregion

        #region DJ-Console - Profiling
        // Working Profile    
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileInfoStringSet(Int32 hWndCtrl, Int16 nInfoString, String strInfoString);

        /// <summary>
        /// CharSet.Unicode makes pBuffer a UTF-16 array, so each char keeps its two bytes.
        /// lenBuffer is passed by reference, so the engine reads the capacity and can write a new
        /// value back. In a 64-bit process the StdCall setting has no effect, because x64 Windows
        /// uses a single calling convention.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileInfoStringGet(Int32 hWndCtrl, Int16 nInfoString, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref Int32 lenBuffer);

        /// <summary>
        /// Has only integer arguments, so no CharSet is needed. Vendor and product ids are written
        /// back by reference.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDjConsoleProfileInfoIdentifiersGet(Int32 hWndCtrl, ref Int32 nVendorId, ref Int32 nProductId);

        /// <summary>
        /// Takes only hWndCtrl and returns an Int16 status.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDjConsoleProfileReset(Int32 hWndCtrl);

        /// <summary>
        /// All three strings cross as UTF-16 because of CharSet.Unicode, and a null string reaches
        /// the engine as a null pointer.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileItemAdd(Int32 hWndCtrl, String strItemName, Int16 nItemType, String strItemDescr, String strItemTag);

        /// <summary>
        /// Has the same signature as djcMidiDjConsoleProfileItemAdd; the item is named by
        /// strItemName.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileItemModify(Int32 hWndCtrl, String strItemName, Int16 nItemType, String strItemDescr, String strItemTag);

        /// <summary>
        /// Counts items of one Int16 type and writes the result through nCount.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDjConsoleProfileItemCountGet(Int32 hWndCtrl, Int16 nItemType, ref Int32 nCount);

        /// <summary>
        /// Used together with djcMidiDjConsoleProfileItemCountGet to list names of one item type by
        /// index. The name comes back as UTF-16 in pBuffer, with lenBuffer updated by reference.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileItemNameGet(Int32 hWndCtrl, Int16 nItemType, Int32 nIndex, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref Int32 lenBuffer);

        /// <summary>
        /// Looks up the item by its UTF-16 name and fills pBuffer with the string selected by
        /// nStringType.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileItemInfoStringGet(Int32 hWndCtrl, String strItemName, Int16 nStringType, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref Int32 lenBuffer);

        /// <summary>
        /// nItemType is an Int32 passed by reference here, while the add, modify, count and name
        /// imports take the type as an Int16. A value read here therefore needs an explicit cast
        /// before it is passed back to them.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileItemTypeGet(Int32 hWndCtrl, String strItemName, ref Int32 nItemType);

        /// <summary>
        /// Removes by name only; the item type is not needed.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileItemRemove(Int32 hWndCtrl, String strItemName);

        /// <summary>
        /// bSwitchOn has no MarshalAs, so it crosses as a four-byte BOOL even though the string
        /// crosses as UTF-16.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileItemLedSwitch(Int32 hWndCtrl, String strItemName, bool bSwitchOn);

        /// <summary>
        /// bSimulated and the Int32 nSimulatedDelay are passed to the engine as given, alongside
        /// the UTF-16 item name.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileItemLedBlink(Int32 hWndCtrl, String strItemName, bool bSimulated, Int32 nSimulatedDelay);

        /// <summary>
        /// Passes the display value as an Int16 together with the UTF-16 item name.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileItemDisplayDataSet(Int32 hWndCtrl, String strItemName, Int16 nData);

        /// <summary>
        /// Returns a bool read as one byte because of I1, unlike the Int16 status that most profile
        /// imports return.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool djcMidiDjConsoleProfileItemExistsByName(Int32 hWndCtrl, String strItemName);

        /// <summary>
        /// Writes the string selected by nStringType for the named item, and both strings cross as
        /// UTF-16.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileItemInfoStringSet(Int32 hWndCtrl, String strItemName, Int16 nStringType, String strInfo);

        /// <summary>
        /// Five Int16 values are written back by reference: the pressed and released commands, one
        /// channel, and the pressed and released data values.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileButtonMidiCmdGet(Int32 hWndCtrl, String strItemName, ref Int16 nMidiCommandPressed, ref Int16 nMidiCommandReleased, ref Int16 nMidiChannel, ref Int16 nMidiDataPressed, ref Int16 nMidiDataReleased);

        /// <summary>
        /// Three Int16 outputs by reference: command, channel and control code.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileRangeMidiCmdGet(Int32 hWndCtrl, String strItemName, ref Int16 nMidiCommand, ref Int16 nMidiChannel, ref Int16 nControlCode);

        /// <summary>
        /// Seven Int16 outputs by reference: on, off and blink commands, one channel, and on, off
        /// and blink data values.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileLedMidiCmdGet(Int32 hWndCtrl, String strItemName, ref Int16 nMidiCommandOn, ref Int16 nMidiCommandOff, ref Int16 nMidiCommandBlink, ref Int16 nMidiChannel, ref Int16 nMidiDataOn, ref Int16 nMidiDataOff, ref Int16 nMidiDataBlink);

        /// <summary>
        /// Has the same output layout as djcMidiDjConsoleProfileRangeMidiCmdGet: command, channel
        /// and control code.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileDisplayMidiCmdGet(Int32 hWndCtrl, String strItemName, ref Int16 nMidiCommand, ref Int16 nMidiChannel, ref Int16 nControlCode);

        /// <summary>
        /// By-value counterpart of djcMidiDjConsoleProfileButtonMidiCmdGet, with the arguments in
        /// the same order.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileButtonMidiCmdSet(Int32 hWndCtrl, String strItemName, Int16 nMidiCommandPressed, Int16 nMidiCommandReleased, Int16 nMidiChannel, Int16 nMidiDataPressed, Int16 nMidiDataReleased);

        /// <summary>
        /// By-value counterpart of djcMidiDjConsoleProfileRangeMidiCmdGet.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileRangeMidiCmdSet(Int32 hWndCtrl, String strItemName, Int16 nMidiCommand, Int16 nMidiChannel, Int16 nControlCode);

        /// <summary>
        /// By-value counterpart of djcMidiDjConsoleProfileLedMidiCmdGet, with the arguments in the
        /// same order.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileLedMidiCmdSet(Int32 hWndCtrl, String strItemName, Int16 nMidiCommandOn, Int16 nMidiCommandOff, Int16 nMidiCommandBlink, Int16 nMidiChannel, Int16 nMidiDataOn, Int16 nMidiDataOff, Int16 nMidiDataBlink);

        /// <summary>
        /// By-value counterpart of djcMidiDjConsoleProfileDisplayMidiCmdGet.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileDisplayMidiCmdSet(Int32 hWndCtrl, String strItemName, Int16 nMidiCommand, Int16 nMidiChannel, Int16 nControlCode);

        /// <summary>
        /// Reverse lookup: takes the five button values the Set call stores and returns a UTF-16
        /// item name in pBuffer, with lenBuffer passed by reference.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileButtonNameGetByMidiCmd(Int32 hWndCtrl, Int16 nMidiCommandPressed, Int16 nMidiCommandReleased, Int16 nMidiChannel, Int16 nMidiDataPressed, Int16 nMidiDataReleased, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref Int32 lenBuffer);

        /// <summary>
        /// Reverse lookup for a range item by command, channel and control code.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileRangeNameGetByMidiCmd(Int32 hWndCtrl, Int16 nMidiCommand, Int16 nMidiChannel, Int16 nControlCode, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref Int32 lenBuffer);

        /// <summary>
        /// Reverse lookup for an LED item, taking all seven values of the LED mapping.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileLedNameGetByMidiCmd(Int32 hWndCtrl, Int16 nMidiCommandOn, Int16 nMidiCommandOff, Int16 nMidiCommandBlink, Int16 nMidiChannel, Int16 nMidiDataOn, Int16 nMidiDataOff, Int16 nMidiDataBlink, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref Int32 lenBuffer);

        /// <summary>
        /// Reverse lookup for a display item, with the same three keys as the range lookup.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileDisplayNameGetByMidiCmd(Int32 hWndCtrl, Int16 nMidiCommand, Int16 nMidiChannel, Int16 nControlCode, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref Int32 lenBuffer);

        /// <summary>
        /// Has only numeric arguments, so no CharSet is declared. Five values, including the Int32
        /// timestamp, are written back by reference.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDjConsoleEventUnmappedRead(Int32 hWndCtrl, Int16 nEventUniqueId, ref Int16 nCommand, ref Int16 nChannel, ref Int16 nData1, ref Int16 nData2, ref Int32 nTimeStamp);

        /// <summary>
        /// Returns the mapped control's name as UTF-16 in pBufferName, with lenBufferName by
        /// reference, plus its current Int16 value and timestamp.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleEventMappedRead(Int32 hWndCtrl, Int16 nEventUniqueId, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBufferName, ref Int32 lenBufferName, ref Int16 nCurrValue, ref Int32 nTimeStamp);

        /// <summary>
        /// No CharSet is declared, so szPathame is converted to ANSI text, unlike the Unicode
        /// string imports around it. Characters that the ANSI code page cannot represent are
        /// replaced during that conversion. Both bools cross as four-byte BOOLs.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDjConsoleProfileSave(Int32 hWndCtrl, String szPathame, bool bStoreHexValues, bool bCheckDeviceConnected);

        /// <summary>
        /// szPathame is converted to ANSI, the same as in djcMidiDjConsoleProfileSave.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDjConsoleProfileLoad(Int32 hWndCtrl, String szPathame);

        /// <summary>
        /// Selects a built-in profile by an Int16 number rather than by a file path.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDjConsoleProfileInternalLoad(Int32 hWndCtrl, Int16 nProfile);

        /// <summary>
        /// Writes the number of built-in profiles through nCount.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDjConsoleProfileInternalCountGet(Int32 hWndCtrl, ref Int32 nCount);

        /// <summary>
        /// Returns the name of the built-in profile nProfile as UTF-16 text, with lenBuffer passed
        /// by reference.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleProfileInternalNameGet(Int32 hWndCtrl, Int16 nProfile, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref Int32 lenBuffer);

        /// <summary>
        /// Returns void, so this call does not show whether the setting took effect.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern void djcMidiDjConsoleEnableMappedEvents(Int32 hWndCtrl, bool bEnable);

        /// <summary>
        /// A ref bool without MarshalAs is passed as a pointer to a four-byte BOOL, and the
        /// engine's value is converted back into bHasDisplay.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDjConsoleDisplayIsAvailable(Int32 hWndCtrl, ref bool bHasDisplay);

        /// <summary>
        /// Writes the number of display segments through nCount.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDjConsoleDisplaySegmentsCountGet(Int32 hWndCtrl, ref Int32 nCount);

        /// <summary>
        /// Selects the segment by an Int32 index and writes back its channel and cell count, with a
        /// UTF-16 name in pBuffer.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleDisplaySegmentInfoGet(Int32 hWndCtrl, Int32 nIndex, ref Int16 nMidiChannel, ref Int32 nCells, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref Int32 lenBuffer);

        /// <summary>
        /// nCell chooses the cell inside the segment given by nIndex, and nSymbol is passed as an
        /// Int16.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcMidiDjConsoleDisplaySegmentSymbolShow(Int32 hWndCtrl, Int32 nIndex, Int16 nSymbol, Int32 nCell);

        /// <summary>
        /// Passes pBuffer as a UTF-16 array, with nBufferLen by value as its element count.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleDisplaySegmentStringShow(Int32 hWndCtrl, Int32 nIndex, [In, Out, MarshalAs(UnmanagedType.LPArray)] Char[] pBuffer, Int32 nBufferLen);

        /// <summary>
        /// Same as djcMidiDjConsoleDisplaySegmentStringShow, plus an Int32 nDelay.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern Int16 djcMidiDjConsoleDisplaySegmentStringScroll(Int32 hWndCtrl, Int32 nIndex, [In, Out, MarshalAs(UnmanagedType.LPArray)] Char[] pBuffer, Int32 nBufferLen, Int32 nDelay);
        #endregion

        #region Callbacks
        /// <summary>
        /// The delegate is converted into a native function pointer for the call. That pointer
        /// stays valid only while the delegate object is still referenced from managed code, so the
        /// caller must keep a reference for as long as the engine may call it; this class stores
        /// none.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcCallbackInputShortMessageSet(Int16 nDeviceUniqueId, CallbackMidiDevicesEventShortReceived pCallback, Int32 nUserData);

        /// <summary>
        /// Has the same delegate lifetime rule as djcCallbackInputShortMessageSet; the registration
        /// is keyed by a device id.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcCallbackInputRawMessageSet(Int16 nDeviceUniqueId, CallbackMidiDevicesEventRawReceived pCallback, Int32 nUserData);

        /// <summary>
        /// Registration is keyed by the control handle instead of a device id; the delegate
        /// lifetime rule still applies.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcCallbackConfigChangeSet(Int32 hWndCtrl, CallbackMidiDevicesConfigChanged pCallback, Int32 nUserData);

        /// <summary>
        /// Keyed by hWndCtrl; the caller must keep the delegate referenced while it is registered.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcCallbackOpenRemovedSet(Int32 hWndCtrl, CallbackMidiDevicesOpenRemoved pCallback, Int32 nUserData);

        /// <summary>
        /// Keyed by hWndCtrl. nUserData is an Int32 passed to the engine unchanged.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcCallbackUnmappedSet(Int32 hWndCtrl, CallbackMidiDjConsoleEventUnmapped pCallback, Int32 nUserData);

        /// <summary>
        /// Keyed by hWndCtrl, with the same delegate lifetime rule as the other callback imports.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcCallbackButtonPressedSet(Int32 hWndCtrl, CallbackMidiDjConsoleEventButtonPressed pCallback, Int32 nUserData);

        /// <summary>
        /// Registered separately from the button-pressed callback, so each delegate must be kept
        /// alive on its own.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcCallbackButtonReleasedSet(Int32 hWndCtrl, CallbackMidiDjConsoleEventButtonReleased pCallback, Int32 nUserData);

        /// <summary>
        /// Keyed by hWndCtrl; the caller keeps the delegate referenced while it is registered.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcCallbackRangeMovedSet(Int32 hWndCtrl, CallbackMidiDjConsoleEventRangeMoved pCallback, Int32 nUserData);

        /// <summary>
        /// Keyed by hWndCtrl rather than by a keyboard handle from djcMidiKeyboardCreate.
        /// </summary>
        [DllImport("DjConsRenvatecEng64.dll")]
        internal static extern Int16 djcCallbackKeyboardNotificationSet(Int32 hWndCtrl, CallbackMidiKeyboardNotification pCallback, Int32 nUserData);
        #endregion

        #region Interface djcWrapper methods

        /// <summary>
        /// The bool result comes from the one-byte marshaled return of the import.
        /// </summary>
        public bool DotNetInit(IntPtr hWndCtrl, String szInitString)
        {
            return djcDotNetInit(hWndCtrl, szInitString);
        }

        /// <summary>
        /// Returns nothing, so a failed shutdown cannot be seen here.
        /// </summary>
        public void DotNetExit(IntPtr hWndCtrl)
        {
            djcDotNetExit(hWndCtrl);
        }

        public bool GetInitInfo(Int16 nVersion, String szProductKey)
        {
            return djcGetInitInfo(nVersion, szProductKey);
        }

        /// <summary>
        /// The int comes straight from the engine, with no interpretation on the managed side.
        /// </summary>
        public int GetInternalBuild()
        {
            return djcGetInternalBuild();
        }

        /// <summary>
        /// Builds a managed string from a fixed buffer instead of exposing the char[] interface
        /// that the other text getters use.
        /// </summary>
        public String GetVersion()
        {
            // A new char array is zero-filled, so every element the engine does not write stays
            // NUL.
            char[] charBuf = new char[256];
            // The literal 256 must match the array length; with a larger value the engine would be
            // told of space that the marshaled copy does not have.
            djcGetVersion(charBuf, 256);
            // The string takes all 256 elements, including the NUL padding after the text.
            string version = new string(charBuf);
            // TrimEnd strips only trailing NULs. For example, if the engine writes 5 characters
            // followed by NULs, the 251 trailing NULs are removed and 5 characters remain. If the
            // engine writes no NUL at all, the full 256 characters are kept.
            version = version.TrimEnd('\0');
            return version;
        }

        /// <summary>
        /// Reads the engine's own error value, not the Win32 last error.
        /// </summary>
        public int GetLastError()
        {
            return djcGetLastError();
        }

        /// <summary>
        /// The engine writes nCount in place through the ref; the Int16 return is its status.
        /// </summary>
        public Int16 MidiDevicesCountGet(bool bInput, ref int nCount)
        {
            return djcMidiDevicesCountGet(bInput, ref nCount);
        }

        /// <summary>
        /// lenBuffer should not exceed pBuffer.Length, because the native copy holds only the
        /// array's own elements. A null pBuffer reaches the engine as a null pointer.
        /// </summary>
        public Int16 MidiDevicesInfoGet(bool bInput, Int32 nIndex, Int16 nInfoStringType, ref int nVendorId, ref int nProductId, char[] pBuffer, Int32 lenBuffer)
        {
            return djcMidiDevicesInfoGet(bInput, nIndex, nInfoStringType, ref nVendorId, ref nProductId, pBuffer, lenBuffer);
        }

        public Int16 MidiDevicesInfoGetByUniqueId(bool bInput, Int16 nDeviceUniqueId, Int16 nInfoStringType, ref int nVendorId, ref int nProductId, char[] pBuffer, Int32 lenBuffer)
        {
            return djcMidiDevicesInfoGetByUniqueId(bInput, nDeviceUniqueId, nInfoStringType, ref nVendorId, ref nProductId, pBuffer, lenBuffer);
        }

        public void MidiDevicesReset()
        {
            djcMidiDevicesReset();
        }

        /// <summary>
        /// Has the same buffer rule as MidiDevicesInfoGet: lenBuffer must not exceed
        /// pBuffer.Length.
        /// </summary>
        public Int16 DisconnectedDeviceTermination(bool bInput, Int16 nDisconnectedDevice, char[] pBuffer, Int32 lenBuffer)
        {
            return djcDisconnectedDeviceTermination(bInput, nDisconnectedDevice, pBuffer, lenBuffer);
        }

        /// <summary>
        /// The caller should keep the id written into nDeviceUniqueId, because close, write, read
        /// and callback calls take it.
        /// </summary>
        public Int16 MidiDevicesOpen(Int32 hWndCtrl, bool bInput, Int32 nIndex, ref Int16 nDeviceUniqueId)
        {
            return djcMidiDevicesOpen(hWndCtrl, bInput, nIndex, ref nDeviceUniqueId);
        }

        public Int16 MidiDevicesClose(Int16 nDeviceUniqueId)
        {
            return djcMidiDevicesClose(nDeviceUniqueId);
        }

        public Int16 MidiDevicesIsOpened(Int16 nDeviceUniqueId)
        {
            return djcMidiDevicesIsOpened(nDeviceUniqueId);
        }

        public Int16 MidiDevicesEventWriteShort(Int16 nDeviceUniqueId, Int16 nCommand, Int16 nChannel, Int16 nData1, Int16 nData2)
        {
            return djcMidiDevicesEventWriteShort(nDeviceUniqueId, nCommand, nChannel, nData1, nData2);
        }

        /// <summary>
        /// Because the import marks pBuffer [In, Out], the caller's array is also copied back after
        /// the call.
        /// </summary>
        public Int16 MidiDevicesEventWriteRaw(Int16 nDeviceUniqueId, char[] pBuffer, Int32 nBufferLength)
        {
            return djcMidiDevicesEventWriteRaw(nDeviceUniqueId, pBuffer, nBufferLength);
        }

        public Int16 MidiDevicesInputEventFilterSet(Int16 nDeviceUniqueId, char[] pBuffer, Int32 nBufferLen)
        {
            return djcMidiDevicesInputEventFilterSet(nDeviceUniqueId, pBuffer, nBufferLen);
        }

        public Int16 MidiDevicesEventReadInt16(Int16 nEventUniqueId, ref Int16 nDeviceUniqueId, ref Int16 nCommand, ref Int16 nChannel, ref Int16 nData1, ref Int16 nData2, ref Int32 nTimeStamp)
        {
            return djcMidiDevicesEventReadInt16(nEventUniqueId, ref nDeviceUniqueId, ref nCommand, ref nChannel, ref nData1, ref nData2, ref nTimeStamp);
        }

        public Int16 MidiDevicesEventReadRawInfoGet(Int16 nEventUniqueId, ref Int16 nDeviceUniqueId, ref Int32 nBufferLength, ref Int32 nTimeStamp)
        {
            return djcMidiDevicesEventReadRawInfoGet(nEventUniqueId, ref nDeviceUniqueId, ref nBufferLength, ref nTimeStamp);
        }

        /// <summary>
        /// Pass a pBuffer of at least nBufferLength elements, sized for example from
        /// MidiDevicesEventReadRawInfoGet.
        /// </summary>
        public Int16 MidiDevicesEventReadRaw(Int16 nEventUniqueId, char[] pBuffer, Int32 nBufferLength)
        {
            return djcMidiDevicesEventReadRaw(nEventUniqueId, pBuffer, nBufferLength);
        }

        /// <summary>
        /// The returned Int32 is the handle that every later keyboard method takes.
        /// </summary>
        public Int32 MidiKeyboardCreate(Int32 hWndParent, Int32 hWndControl, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight, Int16 nLowNote, Int16 nHighNote, bool bSendEventNotif, Int16 nOrientation)
        {
            return djcMidiKeyboardCreate(hWndParent, hWndControl, dwX, dwY, dwWidth, dwHeight, nLowNote, nHighNote, bSendEventNotif, nOrientation);
        }

        public Int16 MidiKeyboardDestroy(Int32 hWndKeyboard)
        {
            return djcMidiKeyboardDestroy(hWndKeyboard);
        }

        public Int16 MidiKeyboardRangeSet(Int32 hWndKeyboard, Int16 nLowNote, Int16 nHighNote)
        {
            return djcMidiKeyboardRangeSet(hWndKeyboard, nLowNote, nHighNote);
        }

        public Int16 MidiKeyboardMove(Int32 hWndKeyboard, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight)
        {
            return djcMidiKeyboardMove(hWndKeyboard, dwX, dwY, dwWidth, dwHeight);
        }

        public Int16 MidiKeyboardRefresh(Int32 hWndKeyboard)
        {
            return djcMidiKeyboardRefresh(hWndKeyboard);
        }

        public Int16 MidiKeyboardShow(Int32 hWndKeyboard, bool bShow)
        {
            return djcMidiKeyboardShow(hWndKeyboard, bShow);
        }

        public Int16 MidiKeyboardNote(Int32 hWndKeyboard, Int16 nNote, Int16 nVelocity)
        {
            return djcMidiKeyboardNote(hWndKeyboard, nNote, nVelocity);
        }

        /// <summary>
        /// config is filled in place through the ref argument.
        /// </summary>
        public Int16 MidiKeyboardGetSettings(Int32 hWndKeyboard, ref MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL config)
        {
            return djcMidiKeyboardGetSettings(hWndKeyboard, ref config);
        }

        public Int16 MidiKeyboardSetSettings(Int32 hWndKeyboard, ref MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL config)
        {
            return djcMidiKeyboardSetSettings(hWndKeyboard, ref config);
        }

        public Int16 MidiKeyboardInputAttach(Int32 hWndKeyboard, Int16 nDeviceUniqueId)
        {
            return djcMidiKeyboardInputAttach(hWndKeyboard, nDeviceUniqueId);
        }

        public Int16 MidiKeyboardInputDetach(Int32 hWndKeyboard)
        {
            return djcMidiKeyboardInputDetach(hWndKeyboard);
        }

        public Int16 MidiKeyboardOutputAttach(Int32 hWndKeyboard, Int16 nDeviceUniqueId)
        {
            return djcMidiKeyboardOutputAttach(hWndKeyboard, nDeviceUniqueId);
        }

        public Int16 MidiKeyboardOutputDetach(Int32 hWndKeyboard)
        {
            return djcMidiKeyboardOutputDetach(hWndKeyboard);
        }

        public Int16 MidiDevicesAttachInputToOutput(Int16 nInputDeviceUniqueId, Int16 nOutputDeviceUniqueId)
        {
            return djcMidiDevicesAttachInputToOutput(nInputDeviceUniqueId, nOutputDeviceUniqueId);
        }

        public Int16 MidiDevicesDetachInputFromOutput(Int16 nDeviceUniqueId)
        {
            return djcMidiDevicesDetachInputFromOutput(nDeviceUniqueId);
        }

        /// <summary>
        /// Keep the same hWndCtrl for every later console call, including disconnect.
        /// </summary>
        public Int16 MidiDjConsoleConnect(Int16 nInputDeviceUniqueId, Int16 nOutputDeviceUniqueId, Int32 hWndCtrl)
        {
            return djcMidiDjConsoleConnect(nInputDeviceUniqueId, nOutputDeviceUniqueId, hWndCtrl);
        }

        public Int16 MidiDjConsoleDisconnect(Int32 hWndCtrl)
        {
            return djcMidiDjConsoleDisconnect(hWndCtrl);
        }

        /// <summary>
        /// The ids are written back only into the caller's variables.
        /// </summary>
        public bool MidiDjConsoleIsConnected(Int32 hWndCtrl, ref Int16 nInputDeviceUniqueId, ref Int16 nOutputDeviceUniqueId)
        {
            return djcMidiDjConsoleIsConnected(hWndCtrl, ref nInputDeviceUniqueId, ref nOutputDeviceUniqueId);
        }

        public Int16 MidiDjConsoleProfileInfoStringSet(Int32 hWndCtrl, Int16 nInfoString, String strInfoString)
        {
            return djcMidiDjConsoleProfileInfoStringSet(hWndCtrl, nInfoString, strInfoString);
        }

        /// <summary>
        /// lenBuffer is passed by reference in both directions: the caller's capacity goes in, and
        /// the engine's value comes out.
        /// </summary>
        public Int16 MidiDjConsoleProfileInfoStringGet(Int32 hWndCtrl, Int16 nInfoString, char[] pBuffer, ref Int32 lenBuffer)
        {
            return djcMidiDjConsoleProfileInfoStringGet(hWndCtrl, nInfoString, pBuffer, ref lenBuffer);
        }

        public Int16 MidiDjConsoleProfileInfoIdentifiersGet(Int32 hWndCtrl, ref Int32 nVendorId, ref Int32 nProductId)
        {
            return djcMidiDjConsoleProfileInfoIdentifiersGet(hWndCtrl, ref nVendorId, ref nProductId);
        }

        public Int16 MidiDjConsoleProfileReset(Int32 hWndCtrl)
        {
            return djcMidiDjConsoleProfileReset(hWndCtrl);
        }

        public Int16 MidiDjConsoleProfileItemAdd(Int32 hWndCtrl, String strItemName, Int16 nItemType, String strItemDescr, String strItemTag)
        {
            return djcMidiDjConsoleProfileItemAdd(hWndCtrl, strItemName, nItemType, strItemDescr, strItemTag);
        }

        public Int16 MidiDjConsoleProfileItemModify(Int32 hWndCtrl, String strItemName, Int16 nItemType, String strItemDescr, String strItemTag)
        {
            return djcMidiDjConsoleProfileItemModify(hWndCtrl, strItemName, nItemType, strItemDescr, strItemTag);
        }

        public Int16 MidiDjConsoleProfileItemCountGet(Int32 hWndCtrl, Int16 nItemType, ref Int32 nCount)
        {
            return djcMidiDjConsoleProfileItemCountGet(hWndCtrl, nItemType, ref nCount);
        }

        public Int16 MidiDjConsoleProfileItemNameGet(Int32 hWndCtrl, Int16 nItemType, Int32 nIndex, char[] pBuffer, ref Int32 lenBuffer)
        {
            return djcMidiDjConsoleProfileItemNameGet(hWndCtrl, nItemType, nIndex, pBuffer, ref lenBuffer);
        }

        public Int16 MidiDjConsoleProfileItemInfoStringGet(Int32 hWndCtrl, String strItemName, Int16 nStringType, char[] pBuffer, ref Int32 lenBuffer)
        {
            return djcMidiDjConsoleProfileItemInfoStringGet(hWndCtrl, strItemName, nStringType, pBuffer, ref lenBuffer);
        }

        /// <summary>
        /// Returns the type as an Int32, which must be cast to Int16 before it is passed to the
        /// add, modify or count methods.
        /// </summary>
        public Int16 MidiDjConsoleProfileItemTypeGet(Int32 hWndCtrl, String strItemName, ref Int32 nItemType)
        {
            return djcMidiDjConsoleProfileItemTypeGet(hWndCtrl, strItemName, ref nItemType);
        }

        public Int16 MidiDjConsoleProfileItemRemove(Int32 hWndCtrl, String strItemName)
        {
            return djcMidiDjConsoleProfileItemRemove(hWndCtrl, strItemName);
        }

        public Int16 MidiDjConsoleProfileItemLedSwitch(Int32 hWndCtrl, String strItemName, bool bSwitchOn)
        {
            return djcMidiDjConsoleProfileItemLedSwitch(hWndCtrl, strItemName, bSwitchOn);
        }

        public Int16 MidiDjConsoleProfileItemLedBlink(Int32 hWndCtrl, String strItemName, bool bSimulated, Int32 nSimulatedDelay)
        {
            return djcMidiDjConsoleProfileItemLedBlink(hWndCtrl, strItemName, bSimulated, nSimulatedDelay);
        }

        public Int16 MidiDjConsoleProfileItemDisplayDataSet(Int32 hWndCtrl, String strItemName, Int16 nData)
        {
            return djcMidiDjConsoleProfileItemDisplayDataSet(hWndCtrl, strItemName, nData);
        }

        /// <summary>
        /// Returns a bool rather than an Int16 status, so failures cannot be told apart from a
        /// missing item here.
        /// </summary>
        public bool MidiDjConsoleProfileItemExistsByName(Int32 hWndCtrl, String strItemName)
        {
            return djcMidiDjConsoleProfileItemExistsByName(hWndCtrl, strItemName);
        }

        public Int16 MidiDjConsoleProfileItemInfoStringSet(Int32 hWndCtrl, String strItemName, Int16 nStringType, String strInfo)
        {
            return djcMidiDjConsoleProfileItemInfoStringSet(hWndCtrl, strItemName, nStringType, strInfo);
        }

        public Int16 MidiDjConsoleProfileButtonMidiCmdGet(Int32 hWndCtrl, String strItemName, ref Int16 nMidiCommandPressed, ref Int16 nMidiCommandReleased, ref Int16 nMidiChannel, ref Int16 nMidiDataPressed, ref Int16 nMidiDataReleased)
        {
            return djcMidiDjConsoleProfileButtonMidiCmdGet(hWndCtrl, strItemName, ref nMidiCommandPressed, ref nMidiCommandReleased, ref nMidiChannel, ref nMidiDataPressed, ref nMidiDataReleased);
        }

        public Int16 MidiDjConsoleProfileRangeMidiCmdGet(Int32 hWndCtrl, String strItemName, ref Int16 nMidiCommand, ref Int16 nMidiChannel, ref Int16 nControlCode)
        {
            return djcMidiDjConsoleProfileRangeMidiCmdGet(hWndCtrl, strItemName, ref nMidiCommand, ref nMidiChannel, ref nControlCode);
        }

        public Int16 MidiDjConsoleProfileLedMidiCmdGet(Int32 hWndCtrl, String strItemName, ref Int16 nMidiCommandOn, ref Int16 nMidiCommandOff, ref Int16 nMidiCommandBlink, ref Int16 nMidiChannel, ref Int16 nMidiDataOn, ref Int16 nMidiDataOff, ref Int16 nMidiDataBlink)
        {
            return djcMidiDjConsoleProfileLedMidiCmdGet(hWndCtrl, strItemName, ref nMidiCommandOn, ref nMidiCommandOff, ref nMidiCommandBlink, ref nMidiChannel, ref nMidiDataOn, ref nMidiDataOff, ref nMidiDataBlink);
        }

        public Int16 MidiDjConsoleProfileDisplayMidiCmdGet(Int32 hWndCtrl, String strItemName, ref Int16 nMidiCommand, ref Int16 nMidiChannel, ref Int16 nControlCode)
        {
            return djcMidiDjConsoleProfileDisplayMidiCmdGet(hWndCtrl, strItemName, ref nMidiCommand, ref nMidiChannel, ref nControlCode);
        }

        public Int16 MidiDjConsoleProfileButtonMidiCmdSet(Int32 hWndCtrl, String strItemName, Int16 nMidiCommandPressed, Int16 nMidiCommandReleased, Int16 nMidiChannel, Int16 nMidiDataPressed, Int16 nMidiDataReleased)
        {
            return djcMidiDjConsoleProfileButtonMidiCmdSet(hWndCtrl, strItemName, nMidiCommandPressed, nMidiCommandReleased, nMidiChannel, nMidiDataPressed, nMidiDataReleased);
        }

        public Int16 MidiDjConsoleProfileRangeMidiCmdSet(Int32 hWndCtrl, String strItemName, Int16 nMidiCommand, Int16 nMidiChannel, Int16 nControlCode)
        {
            return djcMidiDjConsoleProfileRangeMidiCmdSet(hWndCtrl, strItemName, nMidiCommand, nMidiChannel, nControlCode);
        }

        public Int16 MidiDjConsoleProfileLedMidiCmdSet(Int32 hWndCtrl, String strItemName, Int16 nMidiCommandOn, Int16 nMidiCommandOff, Int16 nMidiCommandBlink, Int16 nMidiChannel, Int16 nMidiDataOn, Int16 nMidiDataOff, Int16 nMidiDataBlink)
        {
            return djcMidiDjConsoleProfileLedMidiCmdSet(hWndCtrl, strItemName, nMidiCommandOn, nMidiCommandOff, nMidiCommandBlink, nMidiChannel, nMidiDataOn, nMidiDataOff, nMidiDataBlink);
        }

        public Int16 MidiDjConsoleProfileDisplayMidiCmdSet(Int32 hWndCtrl, String strItemName, Int16 nMidiCommand, Int16 nMidiChannel, Int16 nControlCode)
        {
            return djcMidiDjConsoleProfileDisplayMidiCmdSet(hWndCtrl, strItemName, nMidiCommand, nMidiChannel, nControlCode);
        }

        public Int16 MidiDjConsoleProfileButtonNameGetByMidiCmd(Int32 hWndCtrl, Int16 nMidiCommandPressed, Int16 nMidiCommandReleased, Int16 nMidiChannel, Int16 nMidiDataPressed, Int16 nMidiDataReleased, char[] pBuffer, ref Int32 lenBuffer)
        {
            return djcMidiDjConsoleProfileButtonNameGetByMidiCmd(hWndCtrl, nMidiCommandPressed, nMidiCommandReleased, nMidiChannel, nMidiDataPressed, nMidiDataReleased, pBuffer, ref lenBuffer);
        }

        public Int16 MidiDjConsoleProfileRangeNameGetByMidiCmd(Int32 hWndCtrl, Int16 nMidiCommand, Int16 nMidiChannel, Int16 nControlCode, char[] pBuffer, ref Int32 lenBuffer)
        {
            return djcMidiDjConsoleProfileRangeNameGetByMidiCmd(hWndCtrl, nMidiCommand, nMidiChannel, nControlCode, pBuffer, ref lenBuffer);
        }

        public Int16 MidiDjConsoleProfileLedNameGetByMidiCmd(Int32 hWndCtrl, Int16 nMidiCommandOn, Int16 nMidiCommandOff, Int16 nMidiCommandBlink, Int16 nMidiChannel, Int16 nMidiDataOn, Int16 nMidiDataOff, Int16 nMidiDataBlink, char[] pBuffer, ref Int32 lenBuffer)
        {
            return djcMidiDjConsoleProfileLedNameGetByMidiCmd(hWndCtrl, nMidiCommandOn, nMidiCommandOff, nMidiCommandBlink, nMidiChannel, nMidiDataOn, nMidiDataOff, nMidiDataBlink, pBuffer, ref lenBuffer);
        }

        public Int16 MidiDjConsoleProfileDisplayNameGetByMidiCmd(Int32 hWndCtrl, Int16 nMidiCommand, Int16 nMidiChannel, Int16 nControlCode, char[] pBuffer, ref Int32 lenBuffer)
        {
            return djcMidiDjConsoleProfileDisplayNameGetByMidiCmd(hWndCtrl, nMidiCommand, nMidiChannel, nControlCode, pBuffer, ref lenBuffer);
        }

        public Int16 MidiDjConsoleEventUnmappedRead(Int32 hWndCtrl, Int16 nEventUniqueId, ref Int16 nCommand, ref Int16 nChannel, ref Int16 nData1, ref Int16 nData2, ref Int32 nTimeStamp)
        {
            return djcMidiDjConsoleEventUnmappedRead(hWndCtrl, nEventUniqueId, ref nCommand, ref nChannel, ref nData1, ref nData2, ref nTimeStamp);
        }

        public Int16 MidiDjConsoleEventMappedRead(Int32 hWndCtrl, Int16 nEventUniqueId, char[] pBufferName, ref Int32 lenBufferName, ref Int16 nCurrValue, ref Int32 nTimeStamp)
        {
            return djcMidiDjConsoleEventMappedRead(hWndCtrl, nEventUniqueId, pBufferName, ref lenBufferName, ref nCurrValue, ref nTimeStamp);
        }

        /// <summary>
        /// The path reaches the engine as ANSI text, so characters outside the ANSI code page do
        /// not arrive unchanged.
        /// </summary>
        public Int16 MidiDjConsoleProfileSave(Int32 hWndCtrl, String szPathame, bool bStoreHexValues, bool bCheckDeviceConnected)
        {
            return djcMidiDjConsoleProfileSave(hWndCtrl, szPathame, bStoreHexValues, bCheckDeviceConnected);
        }

        public Int16 MidiDjConsoleProfileLoad(Int32 hWndCtrl, String szPathame)
        {
            return djcMidiDjConsoleProfileLoad(hWndCtrl, szPathame);
        }

        public Int16 MidiDjConsoleProfileInternalLoad(Int32 hWndCtrl, Int16 nProfile)
        {
            return djcMidiDjConsoleProfileInternalLoad(hWndCtrl, nProfile);
        }

        public Int16 MidiDjConsoleProfileInternalCountGet(Int32 hWndCtrl, ref Int32 nCount)
        {
            return djcMidiDjConsoleProfileInternalCountGet(hWndCtrl, ref nCount);
        }

        public Int16 MidiDjConsoleProfileInternalNameGet(Int32 hWndCtrl, Int16 nProfile, char[] pBuffer, ref Int32 lenBuffer)
        {
            return djcMidiDjConsoleProfileInternalNameGet(hWndCtrl, nProfile, pBuffer, ref lenBuffer);
        }

        /// <summary>
        /// Void: the outcome cannot be checked through this call.
        /// </summary>
        public void MidiDjConsoleEnableMappedEvents(Int32 hWndCtrl, bool bEnable)
        {
            djcMidiDjConsoleEnableMappedEvents(hWndCtrl, bEnable);
        }

        /// <summary>
        /// bHasDisplay is converted from a four-byte BOOL back into the caller's variable.
        /// </summary>
        public Int16 MidiDjConsoleDisplayIsAvailable(Int32 hWndCtrl, ref bool bHasDisplay)
        {
            return djcMidiDjConsoleDisplayIsAvailable(hWndCtrl, ref bHasDisplay);
        }

        public Int16 MidiDjConsoleDisplaySegmentsCountGet(Int32 hWndCtrl, ref Int32 nCount)
        {
            return djcMidiDjConsoleDisplaySegmentsCountGet(hWndCtrl, ref nCount);
        }

        public Int16 MidiDjConsoleDisplaySegmentInfoGet(Int32 hWndCtrl, Int32 nIndex, ref Int16 nMidiChannel, ref Int32 nCells, char[] pBuffer, ref Int32 lenBuffer)
        {
            return djcMidiDjConsoleDisplaySegmentInfoGet(hWndCtrl, nIndex, ref nMidiChannel, ref nCells, pBuffer, ref lenBuffer);
        }

        public Int16 MidiDjConsoleDisplaySegmentSymbolShow(Int32 hWndCtrl, Int32 nIndex, Int16 nSymbol, Int32 nCell)
        {
            return djcMidiDjConsoleDisplaySegmentSymbolShow(hWndCtrl, nIndex, nSymbol, nCell);
        }

        public Int16 MidiDjConsoleDisplaySegmentStringShow(Int32 hWndCtrl, Int32 nIndex, char[] pBuffer, Int32 nBufferLen)
        {
            return djcMidiDjConsoleDisplaySegmentStringShow(hWndCtrl, nIndex, pBuffer, nBufferLen);
        }

        public Int16 MidiDjConsoleDisplaySegmentStringScroll(Int32 hWndCtrl, Int32 nIndex, char[] pBuffer, Int32 nBufferLen, Int32 nDelay)
        {
            return djcMidiDjConsoleDisplaySegmentStringScroll(hWndCtrl, nIndex, pBuffer, nBufferLen, nDelay);
        }

        /// <summary>
        /// Keep pCallback referenced, for example in a field, for as long as the engine may call
        /// it; this method does not hold on to it.
        /// </summary>
        public Int16 CallbackInputShortMessageSet(Int16 nDeviceUniqueId, CallbackMidiDevicesEventShortReceived pCallback, Int32 nUserData)
        {
            return djcCallbackInputShortMessageSet(nDeviceUniqueId, pCallback, nUserData);
        }

        public Int16 CallbackInputRawMessageSet(Int16 nDeviceUniqueId, CallbackMidiDevicesEventRawReceived pCallback, Int32 nUserData)
        {
            return djcCallbackInputRawMessageSet(nDeviceUniqueId, pCallback, nUserData);
        }

        public Int16 CallbackConfigChangeSet(Int32 hWndCtrl, CallbackMidiDevicesConfigChanged pCallback, Int32 nUserData)
        {
            return djcCallbackConfigChangeSet(hWndCtrl, pCallback, nUserData);
        }

        public Int16 CallbackOpenRemovedSet(Int32 hWndCtrl, CallbackMidiDevicesOpenRemoved pCallback, Int32 nUserData)
        {
            return djcCallbackOpenRemovedSet(hWndCtrl, pCallback, nUserData);
        }

        public Int16 CallbackUnmappedSet(Int32 hWndCtrl, CallbackMidiDjConsoleEventUnmapped pCallback, Int32 nUserData)
        {
            return djcCallbackUnmappedSet(hWndCtrl, pCallback, nUserData);
        }

        public Int16 CallbackButtonPressedSet(Int32 hWndCtrl, CallbackMidiDjConsoleEventButtonPressed pCallback, Int32 nUserData)
        {
            return djcCallbackButtonPressedSet(hWndCtrl, pCallback, nUserData);
        }

        public Int16 CallbackButtonReleasedSet(Int32 hWndCtrl, CallbackMidiDjConsoleEventButtonReleased pCallback, Int32 nUserData)
        {
            return djcCallbackButtonReleasedSet(hWndCtrl, pCallback, nUserData);
        }

        public Int16 CallbackRangeMovedSet(Int32 hWndCtrl, CallbackMidiDjConsoleEventRangeMoved pCallback, Int32 nUserData)
        {
            return djcCallbackRangeMovedSet(hWndCtrl, pCallback, nUserData);
        }

        /// <summary>
        /// Has the same delegate lifetime rule as the other callback setters.
        /// </summary>
        public Int16 CallbackKeyboardNotificationSet(Int32 hWndCtrl, CallbackMidiKeyboardNotification pCallback, Int32 nUserData)
        {
            return djcCallbackKeyboardNotificationSet(hWndCtrl, pCallback, nUserData);
        }
        #endregion

    }//class DJCx64 
}//namespace DjConsRenvatecEngWrapper
