/*
 * Exposes a native MIDI and DJ console engine to .NET through static P/Invoke declarations and
 * matching public methods that implement djcWrapper. Each public method calls its extern
 * counterpart directly. Results come back as the native short, int or bool, and outputs return
 * through ref parameters or through [In, Out] char arrays that the marshaler copies back after the
 * call. The class has no fields, so opened devices, connected consoles, created keyboards and
 * registered callbacks are tracked by the DLL or by the caller. Ids written back by one call, such
 * as nDeviceUniqueId from MidiDevicesOpen, are the kind of value later calls take as arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace DjConsRenvatecEngWrapper
{
    /// <summary>
    /// Every djcWrapper member is forwarded to the matching export of DjConsRenvatecEng.dll.
    /// Arguments go through unchanged and the native result comes back as is; GetVersion is the
    /// only method that does more than pass through. Binding to the DLL and to each entry point
    /// happens on the first call of that import. A missing DLL or export therefore surfaces then,
    /// as DllNotFoundException or EntryPointNotFoundException, and not when the object is created.
    /// </summary>
    class DJCx86 : djcWrapper
    {

        // Declaraion of the native functions, as exported by the DLL

        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcDotNetInit")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool djcDotNetInit(IntPtr hWndCtrl, String szInitString);
        /// <summary>
        /// Takes the same IntPtr handle type as djcDotNetInit. DotNetExit passes its argument
        /// unchanged, so matching it to the handle given at init is up to the caller.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcDotNetExit")]
        internal static extern void djcDotNetExit(IntPtr hWndCtrl);
        /// <summary>
        /// With no CharSet set, szProductKey goes out as an ANSI string. The I1 return attribute
        /// makes the marshaler read a single byte for the bool; without it, a four-byte Win32 BOOL
        /// would be read.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcGetInitInfo")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool djcGetInitInfo(short nVersion, string szProductKey);
        /// <summary>
        /// The build number comes back as a plain int with no status code beside it, so there is no
        /// separate success value to check.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcGetInternalBuild")]
        internal static extern int djcGetInternalBuild();
        /// <summary>
        /// With no CharSet, each char element crosses as one ANSI byte, so the native buffer is 256
        /// bytes for GetVersion's 256-element array. [In, Out] copies those bytes back into the
        /// managed chars after the call. lenBuffer is uint here, while the other buffer lengths in
        /// this class are int.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcGetVersion")]
        internal static extern void djcGetVersion([In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, uint lenBuffer);
        /// <summary>
        /// This is the engine's own error query. No import in this class sets SetLastError, so
        /// Marshal.GetLastWin32Error says nothing about these calls.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcGetLastError")]
        internal static extern int djcGetLastError();

        // Class djcMidiDevices
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDevicesCountGet")]
        internal static extern short djcMidiDevicesCountGet(bool bInput, ref int nCount);
        /// <summary>
        /// bInput has no MarshalAs, so it crosses as a four-byte BOOL. Vendor and product ids come
        /// back through ref ints, and the text lands in pBuffer as ANSI characters. lenBuffer is
        /// passed by value, so the DLL cannot hand a needed length back through it.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDevicesInfoGet")]
        internal static extern short djcMidiDevicesInfoGet(bool bInput, int nIndex, short nInfoStringType, ref int nVendorId, ref int nProductId, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, int lenBuffer);
        /// <summary>
        /// Same parameter shape as djcMidiDevicesInfoGet, but the device is chosen by a short
        /// unique id of the kind djcMidiDevicesOpen writes back, not by an int enumeration index.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDevicesInfoGetByUniqueId")]
        internal static extern short djcMidiDevicesInfoGetByUniqueId(bool bInput, short nDeviceUniqueId, short nInfoStringType, ref int nVendorId, ref int nProductId, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, int lenBuffer);
        /// <summary>
        /// Has no arguments and no result, so nothing returned here shows whether the reset took
        /// effect.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDevicesReset")]
        internal static extern void djcMidiDevicesReset();

        /// <summary>
        /// pBuffer is an ANSI array marked [In, Out]. Whatever the DLL writes into it is copied
        /// back, so the array needs at least lenBuffer elements for the length given to match real
        /// capacity.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcDisconnectedDeviceTermination")]
        internal static extern short djcDisconnectedDeviceTermination(bool bInput, short nDisconnectedDevice, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, int lenBuffer);



        // Class djcMidiDevice
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDevicesOpen")]
        internal static extern short djcMidiDevicesOpen(int hWndCtrl, bool bInput, int nIndex, ref short nDeviceUniqueId);
        /// <summary>
        /// Takes the short id that djcMidiDevicesOpen stores through its ref parameter.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDevicesClose")]
        internal static extern short djcMidiDevicesClose(short nDeviceUniqueId);
        /// <summary>
        /// Returns a short rather than a bool, so the raw native value reaches the caller with no
        /// conversion to true or false.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDevicesIsOpened")]
        internal static extern short djcMidiDevicesIsOpened(short nDeviceUniqueId);

        /// <summary>
        /// Command, channel and both data values cross as separate 16-bit shorts. Any packing into
        /// a single MIDI message is done on the native side.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDevicesEventWriteShort")]
        internal static extern short djcMidiDevicesEventWriteShort(short nDeviceUniqueId, short nCommand, short nChannel, short nData1, short nData2);
        /// <summary>
        /// With no CharSet, each char element crosses as one ANSI byte converted through the system
        /// code page. Because of [In, Out], the native buffer is copied back into pBuffer after the
        /// call even though the data is outgoing.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDevicesEventWriteRaw")]
        internal static extern short djcMidiDevicesEventWriteRaw(short nDeviceUniqueId, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, int nBufferLength);

        /// <summary>
        /// The filter data uses the same ANSI char-array marshaling as djcMidiDevicesEventWriteRaw,
        /// with the element count passed separately as nBufferLen.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDevicesInputEventFilterSet")]
        internal static extern short djcMidiDevicesInputEventFilterSet(short nDeviceUniqueId, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, int nBufferLen);

        /// <summary>
        /// All six outputs are written back into the caller's variables through ref. The MIDI
        /// fields are shorts, while nTimeStamp is a 32-bit int.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDevicesEventReadInt16")]
        internal static extern short djcMidiDevicesEventReadInt16(short nEventUniqueId, ref short nDeviceUniqueId, ref short nCommand, ref short nChannel, ref short nData1, ref short nData2, ref int nTimeStamp);
        /// <summary>
        /// Reports the device id, raw length and time stamp for an event without copying its data.
        /// The length arrives through ref in nBufferLength.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDevicesEventReadRawInfoGet")]
        internal static extern short djcMidiDevicesEventReadRawInfoGet(short nEventUniqueId, ref short nDeviceUniqueId, ref int nBufferLength, ref int nTimeStamp);
        /// <summary>
        /// Takes the same nEventUniqueId as the info call. pBuffer is an ANSI char array copied
        /// back after the call, so each element receives one native byte.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDevicesEventReadRaw")]
        internal static extern short djcMidiDevicesEventReadRaw(short nEventUniqueId, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, int nBufferLength);


        // Class djcMidiKeyboard
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiKeyboardCreate")]
        internal static extern int djcMidiKeyboardCreate(int hWndParent, int hWndControl, int dwX, int dwY, int dwWidth, int dwHeight, short nLowNote, short nHighNote, bool bSendEventNotif, short nOrientation);
        /// <summary>
        /// Takes the int that djcMidiKeyboardCreate returns, which the keyboard calls below accept
        /// as hWndKeyboard.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiKeyboardDestroy")]
        internal static extern short djcMidiKeyboardDestroy(int hWndKeyboard);

        /// <summary>
        /// Note bounds cross as shorts. Whether nLowNote must not exceed nHighNote is not checked
        /// here.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiKeyboardRangeSet")]
        internal static extern short djcMidiKeyboardRangeSet(int hWndKeyboard, short nLowNote, short nHighNote);
        /// <summary>
        /// Position and size cross as four 32-bit ints, the same order as the geometry arguments of
        /// djcMidiKeyboardCreate.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiKeyboardMove")]
        internal static extern short djcMidiKeyboardMove(int hWndKeyboard, int dwX, int dwY, int dwWidth, int dwHeight);
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiKeyboardRefresh")]
        internal static extern short djcMidiKeyboardRefresh(int hWndKeyboard);
        /// <summary>
        /// bShow has no MarshalAs, so it goes out as a four-byte BOOL: 1 for true, 0 for false.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiKeyboardShow")]
        internal static extern short djcMidiKeyboardShow(int hWndKeyboard, bool bShow);

        /// <summary>
        /// Note and velocity cross as shorts with no range check on this side.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiKeyboardNote")]
        internal static extern short djcMidiKeyboardNote(int hWndKeyboard, short nNote, short nVelocity);

        /// <summary>
        /// Passing by ref gives the native side the struct's address. Fields it fills are visible
        /// in the caller's variable after the call, and the managed layout must match the one the
        /// DLL expects.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiKeyboardGetSettings")]
        internal static extern short djcMidiKeyboardGetSettings(int hWndKeyboard, ref MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL config);
        /// <summary>
        /// Also by ref, so any values the DLL writes during the set call come back into the
        /// caller's struct as well.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiKeyboardSetSettings")]
        internal static extern short djcMidiKeyboardSetSettings(int hWndKeyboard, ref MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL config);

        /// <summary>
        /// Links a keyboard handle to a device id. Detaching takes only the keyboard handle, so the
        /// engine has to track which device was attached.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiKeyboardInputAttach")]
        internal static extern short djcMidiKeyboardInputAttach(int hWndKeyboard, short nDeviceUniqueId);
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiKeyboardInputDetach")]
        internal static extern short djcMidiKeyboardInputDetach(int hWndKeyboard);
        /// <summary>
        /// Mirrors djcMidiKeyboardInputAttach for the output side, with its own detach call below.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiKeyboardOutputAttach")]
        internal static extern short djcMidiKeyboardOutputAttach(int hWndKeyboard, short nDeviceUniqueId);
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiKeyboardOutputDetach")]
        internal static extern short djcMidiKeyboardOutputDetach(int hWndKeyboard);


        /// <summary>
        /// Both arguments are short device ids. No keyboard or console handle is involved, unlike
        /// the keyboard attach calls.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDevicesAttachInputToOutput")]
        internal static extern short djcMidiDevicesAttachInputToOutput(short nInputDeviceUniqueId, short nOutputDeviceUniqueId);
        /// <summary>
        /// Takes a single device id, so undoing a link needs only one side of the pair given to
        /// djcMidiDevicesAttachInputToOutput.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDevicesDetachInputFromOutput")]
        internal static extern short djcMidiDevicesDetachInputFromOutput(short nDeviceUniqueId);

        // Class djcMidiDjConsole
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleConnect")]
        internal static extern short djcMidiDjConsoleConnect(short nInputDeviceUniqueId, short nOutputDeviceUniqueId, int hWndCtrl);
        /// <summary>
        /// Names the console by hWndCtrl alone. The device ids given at connect time are not passed
        /// again.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleDisconnect")]
        internal static extern short djcMidiDjConsoleDisconnect(int hWndCtrl);
        /// <summary>
        /// The bool result is read as one byte via I1. Both device ids are written back into the
        /// caller's shorts through ref.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleIsConnected")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool djcMidiDjConsoleIsConnected(int hWndCtrl, ref short nInputDeviceUniqueId, ref short nOutputDeviceUniqueId);

        /// <summary>
        /// CharSet.Unicode makes strings go out as UTF-16, and char[] elements are marshaled as two
        /// bytes each. This differs from the imports above that set no CharSet. Moving a function
        /// between the two settings changes the width of every character the DLL reads or writes,
        /// so the setting has to match the native export.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileInfoStringSet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileInfoStringSet(int hWndCtrl, short nInfoString, String strInfoString);
        /// <summary>
        /// Elements cross as two-byte UTF-16 chars. lenBuffer goes in and comes back by reference,
        /// so after the call the caller's variable holds whatever the DLL stored there.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileInfoStringGet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileInfoStringGet(int hWndCtrl, short nInfoString, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref int lenBuffer);
        /// <summary>
        /// No CharSet is set, but no argument is a string or char array, so no character width is
        /// involved.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileInfoIdentifiersGet")]
        internal static extern short djcMidiDjConsoleProfileInfoIdentifiersGet(int hWndCtrl, ref int nVendorId, ref int nProductId);

        /// <summary>
        /// Takes only the console handle and changes nothing in the caller's variables.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileReset")]
        internal static extern short djcMidiDjConsoleProfileReset(int hWndCtrl);
        /// <summary>
        /// All three strings go out as UTF-16. A null string is marshaled as a null pointer, and
        /// how the DLL treats that is decided natively.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileItemAdd", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileItemAdd(int hWndCtrl, String strItemName, short nItemType, String strItemDescr, String strItemTag);
        /// <summary>
        /// Takes the same arguments in the same order as djcMidiDjConsoleProfileItemAdd.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileItemModify", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileItemModify(int hWndCtrl, String strItemName, short nItemType, String strItemDescr, String strItemTag);
        /// <summary>
        /// CharSet.Unicode is set, but no parameter is a string or char array, so no argument's
        /// width changes. The count comes back through ref.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileItemCountGet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileItemCountGet(int hWndCtrl, short nItemType, ref int nCount);
        /// <summary>
        /// Looks items up by type and zero-based int index. The name comes back as UTF-16 into
        /// pBuffer, with lenBuffer passed both ways.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileItemNameGet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileItemNameGet(int hWndCtrl, short nItemType, int nIndex, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref int lenBuffer);
        /// <summary>
        /// strItemName selects the item and nStringType the string. The result arrives as UTF-16
        /// into pBuffer.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileItemInfoStringGet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileItemInfoStringGet(int hWndCtrl, String strItemName, short nStringType, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref int lenBuffer);
        /// <summary>
        /// The type comes back as an int through ref, while ProfileItemAdd and ProfileItemModify
        /// take it as a short.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileItemTypeGet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileItemTypeGet(int hWndCtrl, String strItemName, ref int nItemType);
        /// <summary>
        /// Identifies the item only by its UTF-16 name, as the other by-name item calls do.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileItemRemove", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileItemRemove(int hWndCtrl, String strItemName);
        /// <summary>
        /// bSwitchOn has no MarshalAs, so it crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileItemLedSwitch", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileItemLedSwitch(int hWndCtrl, String strItemName, bool bSwitchOn);
        /// <summary>
        /// bSimulated crosses as a four-byte BOOL and nSimulatedDelay as a 32-bit int.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileItemLedBlink", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileItemLedBlink(int hWndCtrl, String strItemName, bool bSimulated, int nSimulatedDelay);
        /// <summary>
        /// nData crosses as a 16-bit short.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileItemDisplayDataSet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileItemDisplayDataSet(int hWndCtrl, String strItemName, short nData);
        /// <summary>
        /// The bool result is read as a single byte because of the I1 return attribute. strItemName
        /// still goes out as UTF-16.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileItemExistsByName", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool djcMidiDjConsoleProfileItemExistsByName(int hWndCtrl, String strItemName);
        /// <summary>
        /// Both strItemName and strInfo go out as UTF-16. nStringType picks which string of the
        /// item is set.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileItemInfoStringSet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileItemInfoStringSet(int hWndCtrl, String strItemName, short nStringType, String strInfo);
        /// <summary>
        /// All five MIDI values are written back into the caller's shorts through ref, in the order
        /// used by djcMidiDjConsoleProfileButtonMidiCmdSet.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileButtonMidiCmdGet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileButtonMidiCmdGet(int hWndCtrl, String strItemName, ref short nMidiCommandPressed, ref short nMidiCommandReleased, ref short nMidiChannel, ref short nMidiDataPressed, ref short nMidiDataReleased);
        /// <summary>
        /// Returns command, channel and control code through ref.
        /// djcMidiDjConsoleProfileDisplayMidiCmdGet has the same shape.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileRangeMidiCmdGet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileRangeMidiCmdGet(int hWndCtrl, String strItemName, ref short nMidiCommand, ref short nMidiChannel, ref short nControlCode);
        /// <summary>
        /// Seven values come back through ref: three commands, one channel and three data values,
        /// in the order djcMidiDjConsoleProfileLedMidiCmdSet takes them.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileLedMidiCmdGet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileLedMidiCmdGet(int hWndCtrl, String strItemName, ref short nMidiCommandOn, ref short nMidiCommandOff, ref short nMidiCommandBlink, ref short nMidiChannel, ref short nMidiDataOn, ref short nMidiDataOff, ref short nMidiDataBlink);
        /// <summary>
        /// Same parameter list as djcMidiDjConsoleProfileRangeMidiCmdGet but for display items.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileDisplayMidiCmdGet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileDisplayMidiCmdGet(int hWndCtrl, String strItemName, ref short nMidiCommand, ref short nMidiChannel, ref short nControlCode);
        /// <summary>
        /// Takes by value the five shorts that djcMidiDjConsoleProfileButtonMidiCmdGet returns by
        /// reference, in the same order.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileButtonMidiCmdSet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileButtonMidiCmdSet(int hWndCtrl, String strItemName, short nMidiCommandPressed, short nMidiCommandReleased, short nMidiChannel, short nMidiDataPressed, short nMidiDataReleased);
        /// <summary>
        /// By-value counterpart of djcMidiDjConsoleProfileRangeMidiCmdGet.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileRangeMidiCmdSet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileRangeMidiCmdSet(int hWndCtrl, String strItemName, short nMidiCommand, short nMidiChannel, short nControlCode);
        /// <summary>
        /// By-value counterpart of djcMidiDjConsoleProfileLedMidiCmdGet, with the same seven shorts
        /// in the same order.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileLedMidiCmdSet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileLedMidiCmdSet(int hWndCtrl, String strItemName, short nMidiCommandOn, short nMidiCommandOff, short nMidiCommandBlink, short nMidiChannel, short nMidiDataOn, short nMidiDataOff, short nMidiDataBlink);
        /// <summary>
        /// By-value counterpart of djcMidiDjConsoleProfileDisplayMidiCmdGet.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileDisplayMidiCmdSet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileDisplayMidiCmdSet(int hWndCtrl, String strItemName, short nMidiCommand, short nMidiChannel, short nControlCode);
        /// <summary>
        /// Reverse lookup: takes the five button MIDI values and writes the matching item name into
        /// pBuffer as UTF-16, with lenBuffer passed both ways.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileButtonNameGetByMidiCmd", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileButtonNameGetByMidiCmd(int hWndCtrl, short nMidiCommandPressed, short nMidiCommandReleased, short nMidiChannel, short nMidiDataPressed, short nMidiDataReleased, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref int lenBuffer);
        /// <summary>
        /// Reverse lookup for range items, keyed by command, channel and control code.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileRangeNameGetByMidiCmd", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileRangeNameGetByMidiCmd(int hWndCtrl, short nMidiCommand, short nMidiChannel, short nControlCode, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref int lenBuffer);
        /// <summary>
        /// Reverse lookup for LED items, keyed by all seven LED MIDI values.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileLedNameGetByMidiCmd", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileLedNameGetByMidiCmd(int hWndCtrl, short nMidiCommandOn, short nMidiCommandOff, short nMidiCommandBlink, short nMidiChannel, short nMidiDataOn, short nMidiDataOff, short nMidiDataBlink, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref int lenBuffer);
        /// <summary>
        /// Reverse lookup for display items, keyed like the range lookup.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileDisplayNameGetByMidiCmd", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileDisplayNameGetByMidiCmd(int hWndCtrl, short nMidiCommand, short nMidiChannel, short nControlCode, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref int lenBuffer);

        /// <summary>
        /// No CharSet is set, and no parameter is a string or char array. All MIDI fields and the
        /// time stamp come back through ref.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleEventUnmappedRead")]
        internal static extern short djcMidiDjConsoleEventUnmappedRead(int hWndCtrl, short nEventUniqueId, ref short nCommand, ref short nChannel, ref short nData1, ref short nData2, ref int nTimeStamp);
        /// <summary>
        /// pBufferName receives the mapped item name as UTF-16. nCurrValue and nTimeStamp come back
        /// through ref.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleEventMappedRead", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleEventMappedRead(int hWndCtrl, short nEventUniqueId, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBufferName, ref int lenBufferName, ref short nCurrValue, ref int nTimeStamp);

        /// <summary>
        /// Unlike the profile item imports, no CharSet is set here. szPathame is therefore
        /// converted to the system ANSI code page before the DLL sees it, and the same goes for the
        /// load call below.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileSave")]
        internal static extern short djcMidiDjConsoleProfileSave(int hWndCtrl, String szPathame, bool bStoreHexValues, bool bCheckDeviceConnected);
        /// <summary>
        /// szPathame also goes out as ANSI, the same way as in djcMidiDjConsoleProfileSave.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileLoad")]
        internal static extern short djcMidiDjConsoleProfileLoad(int hWndCtrl, String szPathame);
        /// <summary>
        /// Selects a profile by a short number, while the count call below returns an int.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileInternalLoad")]
        internal static extern short djcMidiDjConsoleProfileInternalLoad(int hWndCtrl, short nProfile);
        /// <summary>
        /// The count arrives through a ref int.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileInternalCountGet")]
        internal static extern short djcMidiDjConsoleProfileInternalCountGet(int hWndCtrl, ref int nCount);
        /// <summary>
        /// Unlike the profile load and save calls, this one returns its name as UTF-16 because
        /// CharSet.Unicode is set.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleProfileInternalNameGet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleProfileInternalNameGet(int hWndCtrl, short nProfile, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref int lenBuffer);
        /// <summary>
        /// Returns nothing, so the effect of bEnable cannot be confirmed from this call's result.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleEnableMappedEvents")]
        internal static extern void djcMidiDjConsoleEnableMappedEvents(int hWndCtrl, bool bEnable);
        /// <summary>
        /// A ref bool with no MarshalAs crosses as a pointer to a four-byte BOOL, and a nonzero
        /// value becomes true in the caller's variable.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleDisplayIsAvailable")]
        internal static extern short djcMidiDjConsoleDisplayIsAvailable(int hWndCtrl, ref bool bHasDisplay);

        /// <summary>
        /// The segment count comes back through a ref int.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleDisplaySegmentsCountGet")]
        internal static extern short djcMidiDjConsoleDisplaySegmentsCountGet(int hWndCtrl, ref int nCount);
        /// <summary>
        /// Writes the segment's channel and cell count through ref, and its text into pBuffer as
        /// UTF-16.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleDisplaySegmentInfoGet", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleDisplaySegmentInfoGet(int hWndCtrl, int nIndex, ref short nMidiChannel, ref int nCells, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, ref int lenBuffer);
        /// <summary>
        /// No CharSet is set, and no argument is a string or char array. The segment is chosen by
        /// int index and the cell by int.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleDisplaySegmentSymbolShow")]
        internal static extern short djcMidiDjConsoleDisplaySegmentSymbolShow(int hWndCtrl, int nIndex, short nSymbol, int nCell);
        /// <summary>
        /// Text goes out as two-byte chars. nBufferLen is forwarded by value, apart from the array.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleDisplaySegmentStringShow", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleDisplaySegmentStringShow(int hWndCtrl, int nIndex, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, int nBufferLen);
        /// <summary>
        /// Same marshaling as djcMidiDjConsoleDisplaySegmentStringShow, plus nDelay as a 32-bit
        /// int.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcMidiDjConsoleDisplaySegmentStringScroll", CharSet = CharSet.Unicode)]
        internal static extern short djcMidiDjConsoleDisplaySegmentStringScroll(int hWndCtrl, int nIndex, [In, Out, MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, int nBufferLen, int nDelay);


        // Callbacks
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcCallbackInputShortMessageSet")]
        internal static extern short djcCallbackInputShortMessageSet(short nDeviceUniqueId, ActiveDjConsoleNetApi.CallbackMidiDevicesEventShortReceived pCallback, int nUserData);
        /// <summary>
        /// The delegate is converted to a native function pointer when this call is made. nUserData
        /// crosses as a 32-bit int.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcCallbackInputRawMessageSet")]
        internal static extern short djcCallbackInputRawMessageSet(short nDeviceUniqueId, ActiveDjConsoleNetApi.CallbackMidiDevicesEventRawReceived pCallback, int nUserData);
        /// <summary>
        /// Registers per console handle, unlike the two input callbacks above, which register per
        /// device id.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcCallbackConfigChangeSet")]
        internal static extern short djcCallbackConfigChangeSet(int hWndCtrl, ActiveDjConsoleNetApi.CallbackMidiDevicesConfigChanged pCallback, int nUserData);
        /// <summary>
        /// Keyed by hWndCtrl, like the other console-level callbacks below.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcCallbackOpenRemovedSet")]
        internal static extern short djcCallbackOpenRemovedSet(int hWndCtrl, ActiveDjConsoleNetApi.CallbackMidiDevicesOpenRemoved pCallback, int nUserData);
        /// <summary>
        /// Registered per console handle, as are the button, range and keyboard callbacks that
        /// follow.
        /// </summary>
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcCallbackUnmappedSet")]
        internal static extern short djcCallbackUnmappedSet(int hWndCtrl, ActiveDjConsoleNetApi.CallbackMidiDjConsoleEventUnmapped pCallback, int nUserData);
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcCallbackButtonPressedSet")]
        internal static extern short djcCallbackButtonPressedSet(int hWndCtrl, ActiveDjConsoleNetApi.CallbackMidiDjConsoleEventButtonPressed pCallback, int nUserData);
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcCallbackButtonReleasedSet")]
        internal static extern short djcCallbackButtonReleasedSet(int hWndCtrl, ActiveDjConsoleNetApi.CallbackMidiDjConsoleEventButtonReleased pCallback, int nUserData);
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcCallbackRangeMovedSet")]
        internal static extern short djcCallbackRangeMovedSet(int hWndCtrl, ActiveDjConsoleNetApi.CallbackMidiDjConsoleEventRangeMoved pCallback, int nUserData);
        [DllImport("DjConsRenvatecEng.dll", EntryPoint = "djcCallbackKeyboardNotificationSet")]
        internal static extern short djcCallbackKeyboardNotificationSet(int hWndCtrl, ActiveDjConsoleNetApi.CallbackMidiKeyboardNotification pCallback, int nUserData);

        /// <summary>
        /// hWndCtrl is an IntPtr here, while most console calls below take an int handle. The value
        /// is forwarded unchanged.
        /// </summary>
        public bool DotNetInit(IntPtr hWndCtrl, String szInitString)
        {
            return (djcDotNetInit(hWndCtrl, szInitString));
        }

        public void DotNetExit(IntPtr hWndCtrl)
        {
            djcDotNetExit(hWndCtrl);
        }

        /// <summary>
        /// Returns the one-byte bool from djcGetInitInfo without checking or changing it.
        /// </summary>
        public bool GetInitInfo(short nVersion, String szProductKey)
        {
            return (djcGetInitInfo(nVersion, szProductKey));
        }

        public int GetInternalBuild()
        {
            return (djcGetInternalBuild());
        }

        /// <summary>
        /// Allocates a fresh array on each call, so calls share no buffer.
        /// </summary>
        public String GetVersion()
        {
            // The array size and the length passed on the next line describe the same buffer.
            // Change them together, otherwise the DLL is told a capacity the array does not have.
            char[] buffer = new char[256];
            // If the DLL writes all 256 elements with no zero among them, nothing is trimmed later
            // and the string is 256 characters long.
            djcGetVersion(buffer, 256);
            // new string(char[]) copies all 256 elements: the version text followed by '\0'
            // characters, because the array starts zeroed and elements the DLL does not write stay
            // zero. The '\0' tail is dropped.
            String szVersion = new string(buffer);
            // TrimEnd removes only zeros at the end. A buffer holding 'A', 'B' and then 254 zeros
            // becomes "AB", but a zero with text after it stays in the string.
            szVersion = szVersion.TrimEnd('\0');
            // If the DLL writes nothing, every element stays zero, TrimEnd removes them all and an
            // empty string is returned.
            return (szVersion);
        }

        /// <summary>
        /// The value is fetched anew on each call; this class keeps no copy of it.
        /// </summary>
        public int GetLastError()
        {
            return (djcGetLastError());
        }


        /// <summary>
        /// nCount is passed by ref, so the DLL can also read the caller's starting value, not only
        /// write the result.
        /// </summary>
        public short MidiDevicesCountGet(bool bInput, ref int nCount)
        {
            return (djcMidiDevicesCountGet(bInput, ref nCount));
        }

        /// <summary>
        /// A null pBuffer is marshaled as a null pointer. lenBuffer is passed on unchanged, not
        /// checked against pBuffer.Length.
        /// </summary>
        public short MidiDevicesInfoGet(bool bInput, int nIndex, short nInfoStringType, ref int nVendorId, ref int nProductId, char[] pBuffer, int lenBuffer)
        {
            return (djcMidiDevicesInfoGet(bInput, nIndex, nInfoStringType, ref nVendorId, ref nProductId, pBuffer, lenBuffer));
        }

        public short MidiDevicesInfoGetByUniqueId(bool bInput, short nDeviceUniqueId, short nInfoStringType, ref int nVendorId, ref int nProductId, char[] pBuffer, int lenBuffer)
        {
            return (djcMidiDevicesInfoGetByUniqueId(bInput, nDeviceUniqueId, nInfoStringType, ref nVendorId, ref nProductId, pBuffer, lenBuffer));
        }

        /// <summary>
        /// No result reaches the caller, as with the native import.
        /// </summary>
        public void MidiDevicesReset()
        {
            djcMidiDevicesReset();
        }

        /// <summary>
        /// pBuffer and lenBuffer are forwarded separately, so their agreement depends on the
        /// caller.
        /// </summary>
        public short DisconnectedDeviceTermination(bool bInput, short nDisconnectedDevice, char[] pBuffer, int lenBuffer)
        {
            return (djcDisconnectedDeviceTermination(bInput, nDisconnectedDevice, pBuffer, lenBuffer));
        }

        /// <summary>
        /// The int hWndCtrl goes to native code unchanged, and the new id is written into the
        /// caller's nDeviceUniqueId.
        /// </summary>
        public short MidiDevicesOpen(int hWndCtrl, bool bInput, int nIndex, ref short nDeviceUniqueId)
        {
            return (djcMidiDevicesOpen(hWndCtrl, bInput, nIndex, ref nDeviceUniqueId));
        }

        public short MidiDevicesClose(short nDeviceUniqueId)
        {
            return (djcMidiDevicesClose(nDeviceUniqueId));
        }

        public short MidiDevicesIsOpened(short nDeviceUniqueId)
        {
            return (djcMidiDevicesIsOpened(nDeviceUniqueId));
        }

        public short MidiDevicesEventWriteShort(short nDeviceUniqueId, short nCommand, short nChannel, short nData1, short nData2)
        {
            return (djcMidiDevicesEventWriteShort(nDeviceUniqueId, nCommand, nChannel, nData1, nData2));
        }

        /// <summary>
        /// The element count and the array are forwarded separately. Keeping nBufferLength within
        /// pBuffer.Length is left to the caller.
        /// </summary>
        public short MidiDevicesEventWriteRaw(short nDeviceUniqueId, char[] pBuffer, int nBufferLength)
        {
            return (djcMidiDevicesEventWriteRaw(nDeviceUniqueId, pBuffer, nBufferLength));
        }

        /// <summary>
        /// Like MidiDevicesEventWriteRaw, the count is not compared with the array length here.
        /// </summary>
        public short MidiDevicesInputEventFilterSet(short nDeviceUniqueId, char[] pBuffer, int nBufferLen)
        {
            return (djcMidiDevicesInputEventFilterSet(nDeviceUniqueId, pBuffer, nBufferLen));
        }

        public short MidiDevicesEventReadInt16(short nEventUniqueId, ref short nDeviceUniqueId, ref short nCommand, ref short nChannel, ref short nData1, ref short nData2, ref int nTimeStamp)
        {
            return (djcMidiDevicesEventReadInt16(nEventUniqueId, ref nDeviceUniqueId, ref nCommand, ref nChannel, ref nData1, ref nData2, ref nTimeStamp));
        }

        /// <summary>
        /// Read the length here first, then allocate the array for MidiDevicesEventReadRaw with the
        /// same nEventUniqueId. An array shorter than the reported length cannot hold the whole
        /// message.
        /// </summary>
        public short MidiDevicesEventReadRawInfoGet(short nEventUniqueId, ref short nDeviceUniqueId, ref int nBufferLength, ref int nTimeStamp)
        {
            return (djcMidiDevicesEventReadRawInfoGet(nEventUniqueId, ref nDeviceUniqueId, ref nBufferLength, ref nTimeStamp));
        }

        /// <summary>
        /// Pass the length reported by MidiDevicesEventReadRawInfoGet for the same event. pBuffer
        /// needs at least that many elements.
        /// </summary>
        public short MidiDevicesEventReadRaw(short nEventUniqueId, char[] pBuffer, int nBufferLength)
        {
            return (djcMidiDevicesEventReadRaw(nEventUniqueId, pBuffer, nBufferLength));
        }

        /// <summary>
        /// Returns the native int directly. The keyboard methods below take it as hWndKeyboard.
        /// </summary>
        public int MidiKeyboardCreate(int hWndParent, int hWndControl, int dwX, int dwY, int dwWidth, int dwHeight, short nLowNote, short nHighNote, bool bSendEventNotif, short nOrientation)
        {
            return (djcMidiKeyboardCreate(hWndParent, hWndControl, dwX, dwY, dwWidth, dwHeight, nLowNote, nHighNote, bSendEventNotif, nOrientation));
        }

        public short MidiKeyboardDestroy(int hWndKeyboard)
        {
            return (djcMidiKeyboardDestroy(hWndKeyboard));
        }

        public short MidiKeyboardRangeSet(int hWndKeyboard, short nLowNote, short nHighNote)
        {
            return (djcMidiKeyboardRangeSet(hWndKeyboard, nLowNote, nHighNote));
        }

        public short MidiKeyboardMove(int hWndKeyboard, int dwX, int dwY, int dwWidth, int dwHeight)
        {
            return (djcMidiKeyboardMove(hWndKeyboard, dwX, dwY, dwWidth, dwHeight));
        }

        public short MidiKeyboardRefresh(int hWndKeyboard)
        {
            return (djcMidiKeyboardRefresh(hWndKeyboard));
        }

        public short MidiKeyboardShow(int hWndKeyboard, bool bShow)
        {
            return (djcMidiKeyboardShow(hWndKeyboard, bShow));
        }

        public short MidiKeyboardNote(int hWndKeyboard, short nNote, short nVelocity)
        {
            return (djcMidiKeyboardNote(hWndKeyboard, nNote, nVelocity));
        }

        /// <summary>
        /// The caller's struct is passed straight through by reference. Values the DLL writes land
        /// in the caller's variable, not in a copy.
        /// </summary>
        public short MidiKeyboardGetSettings(int hWndKeyboard, ref MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL config)
        {
            return (djcMidiKeyboardGetSettings(hWndKeyboard, ref config));
        }

        public short MidiKeyboardSetSettings(int hWndKeyboard, ref MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL config)
        {
            return (djcMidiKeyboardSetSettings(hWndKeyboard, ref config));
        }

        public short MidiKeyboardInputAttach(int hWndKeyboard, short nDeviceUniqueId)
        {
            return (djcMidiKeyboardInputAttach(hWndKeyboard, nDeviceUniqueId));
        }

        public short MidiKeyboardInputDetach(int hWndKeyboard)
        {
            return (djcMidiKeyboardInputDetach(hWndKeyboard));
        }

        public short MidiKeyboardOutputAttach(int hWndKeyboard, short nDeviceUniqueId)
        {
            return (djcMidiKeyboardOutputAttach(hWndKeyboard, nDeviceUniqueId));
        }

        public short MidiKeyboardOutputDetach(int hWndKeyboard)
        {
            return (djcMidiKeyboardOutputDetach(hWndKeyboard));
        }

        public short MidiDevicesAttachInputToOutput(short nInputDeviceUniqueId, short nOutputDeviceUniqueId)
        {
            return (djcMidiDevicesAttachInputToOutput(nInputDeviceUniqueId, nOutputDeviceUniqueId));
        }

        public short MidiDevicesDetachInputFromOutput(short nDeviceUniqueId)
        {
            return (djcMidiDevicesDetachInputFromOutput(nDeviceUniqueId));
        }

        /// <summary>
        /// Every later MidiDjConsole call, including Disconnect, names the console by hWndCtrl
        /// alone. Pass the same hWndCtrl used here to each of those calls.
        /// </summary>
        public short MidiDjConsoleConnect(short nInputDeviceUniqueId, short nOutputDeviceUniqueId, int hWndCtrl)
        {
            return (djcMidiDjConsoleConnect(nInputDeviceUniqueId, nOutputDeviceUniqueId, hWndCtrl));
        }

        public short MidiDjConsoleDisconnect(int hWndCtrl)
        {
            return (djcMidiDjConsoleDisconnect(hWndCtrl));
        }

        /// <summary>
        /// The one-byte native bool becomes a managed bool, and both ids are written back into the
        /// caller's shorts.
        /// </summary>
        public bool MidiDjConsoleIsConnected(int hWndCtrl, ref short nInputDeviceUniqueId, ref short nOutputDeviceUniqueId)
        {
            return (djcMidiDjConsoleIsConnected(hWndCtrl, ref nInputDeviceUniqueId, ref nOutputDeviceUniqueId));
        }

        public short MidiDjConsoleProfileInfoStringSet(int hWndCtrl, short nInfoString, String strInfoString)
        {
            return (djcMidiDjConsoleProfileInfoStringSet(hWndCtrl, nInfoString, strInfoString));
        }

        /// <summary>
        /// Because of CharSet.Unicode on the import, pBuffer's chars are exchanged as UTF-16, and
        /// lenBuffer is updated in the caller's variable.
        /// </summary>
        public short MidiDjConsoleProfileInfoStringGet(int hWndCtrl, short nInfoString, char[] pBuffer, ref int lenBuffer)
        {
            return (djcMidiDjConsoleProfileInfoStringGet(hWndCtrl, nInfoString, pBuffer, ref lenBuffer));
        }

        public short MidiDjConsoleProfileInfoIdentifiersGet(int hWndCtrl, ref int nVendorId, ref int nProductId)
        {
            return (djcMidiDjConsoleProfileInfoIdentifiersGet(hWndCtrl, ref nVendorId, ref nProductId));
        }

        public short MidiDjConsoleProfileReset(int hWndCtrl)
        {
            return (djcMidiDjConsoleProfileReset(hWndCtrl));
        }

        /// <summary>
        /// Null strings pass through as null pointers. No argument is checked before the call.
        /// </summary>
        public short MidiDjConsoleProfileItemAdd(int hWndCtrl, String strItemName, short nItemType, String strItemDescr, String strItemTag)
        {
            return (djcMidiDjConsoleProfileItemAdd(hWndCtrl, strItemName, nItemType, strItemDescr, strItemTag));
        }

        public short MidiDjConsoleProfileItemModify(int hWndCtrl, String strItemName, short nItemType, String strItemDescr, String strItemTag)
        {
            return (djcMidiDjConsoleProfileItemModify(hWndCtrl, strItemName, nItemType, strItemDescr, strItemTag));
        }

        public short MidiDjConsoleProfileItemCountGet(int hWndCtrl, short nItemType, ref int nCount)
        {
            return (djcMidiDjConsoleProfileItemCountGet(hWndCtrl, nItemType, ref nCount));
        }

        public short MidiDjConsoleProfileItemNameGet(int hWndCtrl, short nItemType, int nIndex, char[] pBuffer, ref int lenBuffer)
        {
            return (djcMidiDjConsoleProfileItemNameGet(hWndCtrl, nItemType, nIndex, pBuffer, ref lenBuffer));
        }

        public short MidiDjConsoleProfileItemInfoStringGet(int hWndCtrl, String strItemName, short nStringType, char[] pBuffer, ref int lenBuffer)
        {
            return (djcMidiDjConsoleProfileItemInfoStringGet(hWndCtrl, strItemName, nStringType, pBuffer, ref lenBuffer));
        }

        public short MidiDjConsoleProfileItemTypeGet(int hWndCtrl, String strItemName, ref int nItemType)
        {
            return (djcMidiDjConsoleProfileItemTypeGet(hWndCtrl, strItemName, ref nItemType));
        }

        public short MidiDjConsoleProfileItemRemove(int hWndCtrl, String strItemName)
        {
            return (djcMidiDjConsoleProfileItemRemove(hWndCtrl, strItemName));
        }

        public short MidiDjConsoleProfileItemLedSwitch(int hWndCtrl, String strItemName, bool bSwitchOn)
        {
            return (djcMidiDjConsoleProfileItemLedSwitch(hWndCtrl, strItemName, bSwitchOn));
        }

        public short MidiDjConsoleProfileItemLedBlink(int hWndCtrl, String strItemName, bool bSimulated, int nSimulatedDelay)
        {
            return (djcMidiDjConsoleProfileItemLedBlink(hWndCtrl, strItemName, bSimulated, nSimulatedDelay));
        }

        public short MidiDjConsoleProfileItemDisplayDataSet(int hWndCtrl, String strItemName, short nData)
        {
            return (djcMidiDjConsoleProfileItemDisplayDataSet(hWndCtrl, strItemName, nData));
        }

        /// <summary>
        /// Returns the one-byte native bool as a managed bool with no further check.
        /// </summary>
        public bool MidiDjConsoleProfileItemExistsByName(int hWndCtrl, String strItemName)
        {
            return (djcMidiDjConsoleProfileItemExistsByName(hWndCtrl, strItemName));
        }

        public short MidiDjConsoleProfileItemInfoStringSet(int hWndCtrl, String strItemName, short nStringType, String strInfo)
        {
            return (djcMidiDjConsoleProfileItemInfoStringSet(hWndCtrl, strItemName, nStringType, strInfo));
        }

        public short MidiDjConsoleProfileButtonMidiCmdGet(int hWndCtrl, String strItemName, ref short nMidiCommandPressed, ref short nMidiCommandReleased, ref short nMidiChannel, ref short nMidiDataPressed, ref short nMidiDataReleased)
        {
            return (djcMidiDjConsoleProfileButtonMidiCmdGet(hWndCtrl, strItemName, ref nMidiCommandPressed, ref nMidiCommandReleased, ref nMidiChannel, ref nMidiDataPressed, ref nMidiDataReleased));
        }

        public short MidiDjConsoleProfileRangeMidiCmdGet(int hWndCtrl, String strItemName, ref short nMidiCommand, ref short nMidiChannel, ref short nControlCode)
        {
            return (djcMidiDjConsoleProfileRangeMidiCmdGet(hWndCtrl, strItemName, ref nMidiCommand, ref nMidiChannel, ref nControlCode));
        }

        public short MidiDjConsoleProfileLedMidiCmdGet(int hWndCtrl, String strItemName, ref short nMidiCommandOn, ref short nMidiCommandOff, ref short nMidiCommandBlink, ref short nMidiChannel, ref short nMidiDataOn, ref short nMidiDataOff, ref short nMidiDataBlink)
        {
            return (djcMidiDjConsoleProfileLedMidiCmdGet(hWndCtrl, strItemName, ref nMidiCommandOn, ref nMidiCommandOff, ref nMidiCommandBlink, ref nMidiChannel, ref nMidiDataOn, ref nMidiDataOff, ref nMidiDataBlink));
        }

        public short MidiDjConsoleProfileDisplayMidiCmdGet(int hWndCtrl, String strItemName, ref short nMidiCommand, ref short nMidiChannel, ref short nControlCode)
        {
            return (djcMidiDjConsoleProfileDisplayMidiCmdGet(hWndCtrl, strItemName, ref nMidiCommand, ref nMidiChannel, ref nControlCode));
        }

        public short MidiDjConsoleProfileButtonMidiCmdSet(int hWndCtrl, String strItemName, short nMidiCommandPressed, short nMidiCommandReleased, short nMidiChannel, short nMidiDataPressed, short nMidiDataReleased)
        {
            return (djcMidiDjConsoleProfileButtonMidiCmdSet(hWndCtrl, strItemName, nMidiCommandPressed, nMidiCommandReleased, nMidiChannel, nMidiDataPressed, nMidiDataReleased));
        }

        public short MidiDjConsoleProfileRangeMidiCmdSet(int hWndCtrl, String strItemName, short nMidiCommand, short nMidiChannel, short nControlCode)
        {
            return (djcMidiDjConsoleProfileRangeMidiCmdSet(hWndCtrl, strItemName, nMidiCommand, nMidiChannel, nControlCode));
        }

        public short MidiDjConsoleProfileLedMidiCmdSet(int hWndCtrl, String strItemName, short nMidiCommandOn, short nMidiCommandOff, short nMidiCommandBlink, short nMidiChannel, short nMidiDataOn, short nMidiDataOff, short nMidiDataBlink)
        {
            return (djcMidiDjConsoleProfileLedMidiCmdSet(hWndCtrl, strItemName, nMidiCommandOn, nMidiCommandOff, nMidiCommandBlink, nMidiChannel, nMidiDataOn, nMidiDataOff, nMidiDataBlink));
        }

        public short MidiDjConsoleProfileDisplayMidiCmdSet(int hWndCtrl, String strItemName, short nMidiCommand, short nMidiChannel, short nControlCode)
        {
            return (djcMidiDjConsoleProfileDisplayMidiCmdSet(hWndCtrl, strItemName, nMidiCommand, nMidiChannel, nControlCode));
        }

        public short MidiDjConsoleProfileButtonNameGetByMidiCmd(int hWndCtrl, short nMidiCommandPressed, short nMidiCommandReleased, short nMidiChannel, short nMidiDataPressed, short nMidiDataReleased, char[] pBuffer, ref int lenBuffer)
        {
            return (djcMidiDjConsoleProfileButtonNameGetByMidiCmd(hWndCtrl, nMidiCommandPressed, nMidiCommandReleased, nMidiChannel, nMidiDataPressed, nMidiDataReleased, pBuffer, ref lenBuffer));
        }

        public short MidiDjConsoleProfileRangeNameGetByMidiCmd(int hWndCtrl, short nMidiCommand, short nMidiChannel, short nControlCode, char[] pBuffer, ref int lenBuffer)
        {
            return (djcMidiDjConsoleProfileRangeNameGetByMidiCmd(hWndCtrl, nMidiCommand, nMidiChannel, nControlCode, pBuffer, ref lenBuffer));
        }

        public short MidiDjConsoleProfileLedNameGetByMidiCmd(int hWndCtrl, short nMidiCommandOn, short nMidiCommandOff, short nMidiCommandBlink, short nMidiChannel, short nMidiDataOn, short nMidiDataOff, short nMidiDataBlink, char[] pBuffer, ref int lenBuffer)
        {
            return (djcMidiDjConsoleProfileLedNameGetByMidiCmd(hWndCtrl, nMidiCommandOn, nMidiCommandOff, nMidiCommandBlink, nMidiChannel, nMidiDataOn, nMidiDataOff, nMidiDataBlink, pBuffer, ref lenBuffer));
        }

        public short MidiDjConsoleProfileDisplayNameGetByMidiCmd(int hWndCtrl, short nMidiCommand, short nMidiChannel, short nControlCode, char[] pBuffer, ref int lenBuffer)
        {
            return (djcMidiDjConsoleProfileDisplayNameGetByMidiCmd(hWndCtrl, nMidiCommand, nMidiChannel, nControlCode, pBuffer, ref lenBuffer));
        }

        public short MidiDjConsoleEventUnmappedRead(int hWndCtrl, short nEventUniqueId, ref short nCommand, ref short nChannel, ref short nData1, ref short nData2, ref int nTimeStamp)
        {
            return (djcMidiDjConsoleEventUnmappedRead(hWndCtrl, nEventUniqueId, ref nCommand, ref nChannel, ref nData1, ref nData2, ref nTimeStamp));
        }

        /// <summary>
        /// Mapped reads bring back an item name; MidiDjConsoleEventUnmappedRead brings back raw
        /// MIDI fields instead.
        /// </summary>
        public short MidiDjConsoleEventMappedRead(int hWndCtrl, short nEventUniqueId, char[] pBufferName, ref int lenBufferName, ref short nCurrValue, ref int nTimeStamp)
        {
            return (djcMidiDjConsoleEventMappedRead(hWndCtrl, nEventUniqueId, pBufferName, ref lenBufferName, ref nCurrValue, ref nTimeStamp));
        }

        /// <summary>
        /// szPathame is converted to ANSI by the import. Characters outside the system code page
        /// cannot survive that conversion.
        /// </summary>
        public short MidiDjConsoleProfileSave(int hWndCtrl, String szPathame, bool bStoreHexValues, bool bCheckDeviceConnected)
        {
            return (djcMidiDjConsoleProfileSave(hWndCtrl, szPathame, bStoreHexValues, bCheckDeviceConnected));
        }

        public short MidiDjConsoleProfileLoad(int hWndCtrl, String szPathame)
        {
            return (djcMidiDjConsoleProfileLoad(hWndCtrl, szPathame));
        }

        public short MidiDjConsoleProfileInternalLoad(int hWndCtrl, short nProfile)
        {
            return (djcMidiDjConsoleProfileInternalLoad(hWndCtrl, nProfile));
        }

        public short MidiDjConsoleProfileInternalCountGet(int hWndCtrl, ref int nCount)
        {
            return (djcMidiDjConsoleProfileInternalCountGet(hWndCtrl, ref nCount));
        }

        public short MidiDjConsoleProfileInternalNameGet(int hWndCtrl, short nProfile, char[] pBuffer, ref int lenBuffer)
        {
            return (djcMidiDjConsoleProfileInternalNameGet(hWndCtrl, nProfile, pBuffer, ref lenBuffer));
        }

        /// <summary>
        /// Returns void, as the native import does.
        /// </summary>
        public void MidiDjConsoleEnableMappedEvents(int hWndCtrl, bool bEnable)
        {
            djcMidiDjConsoleEnableMappedEvents(hWndCtrl, bEnable);
        }

        /// <summary>
        /// bHasDisplay is written through a pointer to a four-byte BOOL and arrives as a managed
        /// bool.
        /// </summary>
        public short MidiDjConsoleDisplayIsAvailable(int hWndCtrl, ref bool bHasDisplay)
        {
            return (djcMidiDjConsoleDisplayIsAvailable(hWndCtrl, ref bHasDisplay));
        }

        public short MidiDjConsoleDisplaySegmentsCountGet(int hWndCtrl, ref int nCount)
        {
            return (djcMidiDjConsoleDisplaySegmentsCountGet(hWndCtrl, ref nCount));
        }

        public short MidiDjConsoleDisplaySegmentInfoGet(int hWndCtrl, int nIndex, ref short nMidiChannel, ref int nCells, char[] pBuffer, ref int lenBuffer)
        {
            return (djcMidiDjConsoleDisplaySegmentInfoGet(hWndCtrl, nIndex, ref nMidiChannel, ref nCells, pBuffer, ref lenBuffer));
        }

        public short MidiDjConsoleDisplaySegmentSymbolShow(int hWndCtrl, int nIndex, short nSymbol, int nCell)
        {
            return (djcMidiDjConsoleDisplaySegmentSymbolShow(hWndCtrl, nIndex, nSymbol, nCell));
        }

        /// <summary>
        /// Unlike MidiDevicesEventWriteRaw, the chars here cross as UTF-16 because the import sets
        /// CharSet.Unicode.
        /// </summary>
        public short MidiDjConsoleDisplaySegmentStringShow(int hWndCtrl, int nIndex, char[] pBuffer, int nBufferLen)
        {
            return (djcMidiDjConsoleDisplaySegmentStringShow(hWndCtrl, nIndex, pBuffer, nBufferLen));
        }

        public short MidiDjConsoleDisplaySegmentStringScroll(int hWndCtrl, int nIndex, char[] pBuffer, int nBufferLen, int nDelay)
        {
            return (djcMidiDjConsoleDisplaySegmentStringScroll(hWndCtrl, nIndex, pBuffer, nBufferLen, nDelay));
        }

        /// <summary>
        /// This class has no fields and keeps no reference to pCallback. It only passes the
        /// delegate on, so keeping the delegate alive for the life of the registration is the
        /// caller's job. The same applies to every Callback*Set method below.
        /// </summary>
        public short CallbackInputShortMessageSet(short nDeviceUniqueId, ActiveDjConsoleNetApi.CallbackMidiDevicesEventShortReceived pCallback, int nUserData)
        {
            return (djcCallbackInputShortMessageSet(nDeviceUniqueId, pCallback, nUserData));
        }

        /// <summary>
        /// Raw messages use their own delegate type, which is registered per device id like the
        /// short-message callback.
        /// </summary>
        public short CallbackInputRawMessageSet(short nDeviceUniqueId, ActiveDjConsoleNetApi.CallbackMidiDevicesEventRawReceived pCallback, int nUserData)
        {
            return (djcCallbackInputRawMessageSet(nDeviceUniqueId, pCallback, nUserData));
        }

        public short CallbackConfigChangeSet(int hWndCtrl, ActiveDjConsoleNetApi.CallbackMidiDevicesConfigChanged pCallback, int nUserData)
        {
            return (djcCallbackConfigChangeSet(hWndCtrl, pCallback, nUserData));
        }

        public short CallbackOpenRemovedSet(int hWndCtrl, ActiveDjConsoleNetApi.CallbackMidiDevicesOpenRemoved pCallback, int nUserData)
        {
            return (djcCallbackOpenRemovedSet(hWndCtrl, pCallback, nUserData));
        }

        public short CallbackUnmappedSet(int hWndCtrl, ActiveDjConsoleNetApi.CallbackMidiDjConsoleEventUnmapped pCallback, int nUserData)
        {
            return (djcCallbackUnmappedSet(hWndCtrl, pCallback, nUserData));
        }

        public short CallbackButtonPressedSet(int hWndCtrl, ActiveDjConsoleNetApi.CallbackMidiDjConsoleEventButtonPressed pCallback, int nUserData)
        {
            return (djcCallbackButtonPressedSet(hWndCtrl, pCallback, nUserData));
        }

        public short CallbackButtonReleasedSet(int hWndCtrl, ActiveDjConsoleNetApi.CallbackMidiDjConsoleEventButtonReleased pCallback, int nUserData)
        {
            return (djcCallbackButtonReleasedSet(hWndCtrl, pCallback, nUserData));
        }

        public short CallbackRangeMovedSet(int hWndCtrl, ActiveDjConsoleNetApi.CallbackMidiDjConsoleEventRangeMoved pCallback, int nUserData)
        {
            return (djcCallbackRangeMovedSet(hWndCtrl, pCallback, nUserData));
        }

        /// <summary>
        /// Keyboard notifications register by an int handle given as hWndCtrl, and nUserData is
        /// forwarded unchanged.
        /// </summary>
        public short CallbackKeyboardNotificationSet(int hWndCtrl, ActiveDjConsoleNetApi.CallbackMidiKeyboardNotification pCallback, int nUserData)
        {
            return (djcCallbackKeyboardNotificationSet(hWndCtrl, pCallback, nUserData));
        }
    }
}
