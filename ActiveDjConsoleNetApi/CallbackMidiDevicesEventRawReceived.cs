/*
 * Defines a handler signature that receives a device identifier, a raw byte buffer given as an
 * unmanaged pointer with its length, and a timestamp.
 */
using System;
namespace ActiveDjConsoleNetApi
{
    public delegate void CallbackMidiDevicesEventRawReceived(Int16 nDeviceUniqueId, IntPtr pBuffer,
                                                            int nBufferLenght, int nTimeStamp,
                                                            int nUserData);
}
