/*
 * Defines a handler signature that receives a range control's name as a marshalled UTF-16 string,
 * its length and a 16-bit value.
 */
using System;
using System.Runtime.InteropServices;

namespace ActiveDjConsoleNetApi
{
    public delegate void CallbackMidiDjConsoleEventRangeMoved(
                                            [MarshalAs(UnmanagedType.LPWStr)] String strRangeName,
                                            int nStringLength, Int16 nValue, int nTimeStamp, int nUserData);
}
