/*
 * Defines a handler signature that receives a button name, marshalled from a native UTF-16 string
 * pointer, with its length, timestamp and user value.
 */
using System;
using System.Runtime.InteropServices;
namespace ActiveDjConsoleNetApi
{
    public delegate void CallbackMidiDjConsoleEventButtonPressed(
                                          [MarshalAs(UnmanagedType.LPWStr)] String strButtonName,
                                          int nStringLength, int nTimeStamp, int nUserData);
}
