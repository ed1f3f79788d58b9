/*
 * Defines a handler signature that receives a released button's name, marshalled from a native
 * UTF-16 string, with length, timestamp and user value.
 */
using System;
using System.Runtime.InteropServices;

namespace ActiveDjConsoleNetApi
{
    public delegate void CallbackMidiDjConsoleEventButtonReleased(
                                          [MarshalAs(UnmanagedType.LPWStr)] String strButtonName,
                                          int nStringLength, int nTimeStamp, int nUserData);
}
