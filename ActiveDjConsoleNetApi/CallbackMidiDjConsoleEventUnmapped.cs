/*
 * Defines a handler signature for a MIDI message given as command, channel and two data values,
 * with a timestamp and a user value.
 */
using System;
namespace ActiveDjConsoleNetApi
{
    public delegate void CallbackMidiDjConsoleEventUnmapped(Int16 nMidiCommand,    Int16 nMidiChannel,
                                                            Int16 nMidiData1,      Int16 nMidiData2,
                                                            int nTimeStamp,    int nUserData);
}
