/*
 * Declares the delegate signatures that handlers must match to receive native notifications:
 * console button presses, removal of opened devices, device configuration changes, and incoming
 * MIDI messages either split into fields or as a raw buffer. Each one ends with an Int32 user-data
 * argument.
 */
using System;
using System.Runtime.InteropServices;

namespace ActiveDjConsoleNetApi
{
    // void __stdcall OnMidiDjConsoleEventButtonPressed(wchar_t* pszButtonName, int nStringLength,
    //                int nTimeStamp, int nUserData)
    public delegate void CallbackMidiDjConsoleEventButtonPressed
        (
        [MarshalAs(UnmanagedType.LPWStr)]String strButtonName,
        Int32 nStringLength, Int32 nTimeStamp, Int32 nUserData
        );

    public delegate void CallbackMidiDevicesOpenRemoved(Int16 nDisconnectedInputDevice,
                    Int16 nDisconnectedOutputDevice, Int32 nUserData);

    public delegate void CallbackMidiDevicesConfigChanged(enumMidiDevicesConfigChanges nChangeType, Int32 nUserData);

    public delegate void CallbackMidiDevicesEventShortReceived(Int16 nDeviceUniqueId, Int16 nMidiCommand,
            Int16 nMidiChannel, Int16 nMidiData1, Int16 nMidiData2, Int32 nTimeStamp, Int32 nUserData);

    /// <summary>
    /// pBuffer is an unmanaged pointer, so the handler can read the data only through Marshal,
    /// using nBufferLenght as the length.
    /// </summary>
    public delegate void CallbackMidiDevicesEventRawReceived(Int16 nDeviceUniqueId, IntPtr pBuffer,
            Int32 nBufferLenght, Int32 nTimeStamp, Int32 nUserData);

}
