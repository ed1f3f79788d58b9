/*
 * Defines a handler signature that gets the disconnected input and output device identifiers as
 * 16-bit values.
 */
using System;

namespace ActiveDjConsoleNetApi
{
    public delegate void CallbackMidiDevicesOpenRemoved(Int16 nDisconnectedInputDevice,
                                                        Int16 nDisconnectedOutputDevice, Int32 nUserData);
}
