/*
 * Defines a handler signature for a decoded short MIDI message made of device, command, channel
 * and two data values, plus a timestamp and a user value.
 */
using System;
namespace ActiveDjConsoleNetApi
{
    /// <summary>
    /// Every MIDI field arrives as a 16-bit integer, and the timestamp as a 32-bit one.
    /// </summary>
    public delegate void CallbackMidiDevicesEventShortReceived(Int16 nDeviceUniqueId,  Int16 nMidiCommand,
                                                               Int16 nMidiChannel,     Int16 nMidiData1,
                                                               Int16 nMidiData2,       Int32 nTimeStamp,
                                                               int nUserData);
}
