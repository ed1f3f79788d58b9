/*
 * Device operations that mirror djcWrapper's MidiDevices calls, but return enumDjcErrorCodes, hand
 * info strings back as return values instead of caller buffers, and take no window handle on Open.
 * Devices are listed by bInput and index, then addressed by the short unique id that Open writes
 * back.
 */
using System.Runtime.InteropServices;
namespace ActiveDjConsoleNetApi
{
  [Guid("F37C4820-A136-417A-9ABF-6D98C201FEDA")]
  [ComVisible(true)]
  interface IClassMidiDevices
  {
    enumDjcErrorCodes Close(short nDeviceUniqueId);
    enumDjcErrorCodes CountGet(bool bInput, ref int nCount);
    enumDjcErrorCodes EventWriteRaw(short nDeviceUniqueId,char[] pBuffer, int nBufferLen);
    enumDjcErrorCodes EventWriteShort(short nDeviceUniqueId, short nMidiCommand, short nMidiChannel, short nMidiData1, short nMidiData2);
    string InfoGet(bool bInput, int nDeviceIndex, enumInfoStringType nInfoStringType, ref int nVendorId, ref int nProductId);
    string InfoGetByUniqueId(bool bInput, short nDeviceUniqueId, enumInfoStringType nInfoStringType, ref int nVendorId, ref int nProductId);
    enumDjcErrorCodes InputEventFilterSet(short nDeviceUniqueId, char[] pBuffer, int nBufferLen);
    enumDjcErrorCodes InputOutputConnect(short nInputDeviceUniqueId, short nOutputDeviceUniqueId);
    /// <summary>
    /// Takes only the input id, the first argument of InputOutputConnect.
    /// </summary>
    enumDjcErrorCodes InputOutputDisconnect(short nInputDeviceUniqueId);
    bool IsOpened(short nDeviceUniqueId);
    enumDjcErrorCodes Open(bool bInput, int nDeviceIndex, ref short nDeviceUniqueId);
    void Reset();
  }
}
