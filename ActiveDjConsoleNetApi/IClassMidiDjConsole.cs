/*
 * Console and profile operations matching djcWrapper's MidiDjConsole calls, minus the control
 * handle argument, with enumDjcErrorCodes results and text returned as strings. A console is
 * joined from an input and an output device id. Its profile holds named items of an
 * enumDjConsoleItemType, each tied to a MIDI value tuple, and the NameGetByMidiCommand calls look
 * a name up from that tuple. Profiles load from a path or a built-in index and save to a path.
 */
using System.Runtime.InteropServices;
namespace ActiveDjConsoleNetApi
{
  [Guid("D78D635F-FEA0-4A7A-92CE-B8776F67DC98")]
  [ComVisible(true)]
  interface IClassMidiDjConsole
  {
    /// <summary>
    /// Takes only the two device ids; djcWrapper's MidiDjConsoleConnect also takes a control
    /// handle.
    /// </summary>
    enumDjcErrorCodes Connect(short nInputDeviceUniqueId, short nOutputDeviceUniqueId);
    enumDjcErrorCodes Disconnect();
    enumDjcErrorCodes DisplaySegmentCountGet(ref int nCount);
    string DisplaySegmentInfoGet(int nIndex, ref short nMidiChannel, ref int nCells);
    /// <summary>
    /// Returns a bool directly, where djcWrapper's MidiDjConsoleDisplayIsAvailable writes it
    /// through ref and returns a short.
    /// </summary>
    bool DisplaySegmentManagementAvailable();
    enumDjcErrorCodes DisplaySegmentStringScroll(int nIndex, char[] pBuffer, int nBufferLen, int nDelay);
    enumDjcErrorCodes DisplaySegmentStringShow(int nIndex, char[] pBuffer, int nBufferLen);
    enumDjcErrorCodes DisplaySegmentSymbolShow(int nIndex, short nSymbol, int nCell);
    void EnableMappedEvents(bool bEnable);
    bool IsConnected(ref short nInputDeviceUniqueId, ref short nOutputDeviceUniqueId);
    /// <summary>
    /// Gets or sets the same five-value button tuple: press and release commands, one channel, and
    /// press and release data.
    /// </summary>
    enumDjcErrorCodes ProfileButtonMidiCommandGet(string strItemName, ref short nMidiCommandPressed, ref short nMidiCommandReleased, ref short nMidiChannel, ref short nMidiDataPressed, ref short nMidiDataReleased);
    enumDjcErrorCodes ProfileButtonMidiCommandSet(string strItemName, short nMidiCommandPressed, short nMidiCommandReleased, short nMidiChannel, short nMidiDataPressed, short nMidiDataReleased);
    /// <summary>
    /// Its five parameters are the tuple used by ProfileButtonMidiCommandSet.
    /// </summary>
    string ProfileButtonNameGetByMidiCommand(short nMidiCommandPressed, short nMidiCommandReleased, short nMidiChannel, short nMidiDataPressed, short nMidiDataReleased);
    enumDjcErrorCodes ProfileDisplayDataSet(string strItemName, short nData);
    enumDjcErrorCodes ProfileDisplayMidiCommandGet(string strItemName, ref short nMidiCommand, ref short nMidiChannel, ref short nControlCode);
    enumDjcErrorCodes ProfileDisplayMidiCommandSet(string strItemName, short nMidiCommand, short nMidiChannel, short nControlCode);
    string ProfileDisplayNameGetByMidiCommand(short nMidiCommand, short nMidiChannel, short nControlCode);
    enumDjcErrorCodes ProfileInfoIdentifiersGet(ref int nVendorId, ref int nProductId);
    string ProfileInfoStringGet(enumProfileInfoStringType nStringType);
    enumDjcErrorCodes ProfileInfoStringSet(enumProfileInfoStringType nStringType, string strInfo);
    enumDjcErrorCodes ProfileInternalCountGet(ref int nCount);
    enumDjcErrorCodes ProfileInternalLoad(enumInternalProfiles nProfile);
    string ProfileInternalNameGet(enumInternalProfiles nProfile);
    /// <summary>
    /// nItemType is typed here as enumDjConsoleItemType, where djcWrapper takes a short.
    /// </summary>
    enumDjcErrorCodes ProfileItemAdd(string strItemName, enumDjConsoleItemType nItemType, string strItemDescr, string strItemTag);
    /// <summary>
    /// Takes no type, while ProfileTypedItemCountGet and djcWrapper's count call take one.
    /// </summary>
    enumDjcErrorCodes ProfileItemCountGet(ref int nCount);
    bool ProfileItemExistsByName(string strItemName);
    string ProfileItemInfoStringGet(string strItemName, enumProfileItemInfoStringType nStringType);
    enumDjcErrorCodes ProfileItemModify(string strItemName, enumDjConsoleItemType nItemType, string strItemDescr, string strItemTag);
    string ProfileItemNameGet(int nIndex);
    enumDjcErrorCodes ProfileItemRemove(string strItemName);
    /// <summary>
    /// The type comes back as enumDjConsoleItemType through ref, where djcWrapper writes an int.
    /// </summary>
    enumDjcErrorCodes ProfileItemTypeGet(string strItemName, ref enumDjConsoleItemType nItemType);
    enumDjcErrorCodes ProfileLedBlink(string strItemName, bool bSimulated, int nSimulatedDelay);
    enumDjcErrorCodes ProfileLedMidiCommandGet(string strItemName, ref short nMidiCommandOn, ref short nMidiCommandOff, ref short nMidiCommandBlink, ref short nMidiChannel, ref short nMidiDataOn, ref short nMidiDataOff, ref short nMidiDataBlink);
    enumDjcErrorCodes ProfileLedMidiCommandSet(string strItemName, short nMidiCommandOn, short nMidiCommandOff, short nMidiCommandBlink, short nMidiChannel, short nMidiDataOn, short nMidiDataOff, short nMidiDataBlink);
    /// <summary>
    /// Lookup uses the seven-value LED tuple: on, off and blink commands, one channel, and on, off
    /// and blink data.
    /// </summary>
    string ProfileLedNameGetByMidiCommand(short nMidiCommandOn, short nMidiCommandOff, short nMidiCommandBlink, short nMidiChannel, short nMidiDataOn, short nMidiDataOff, short nMidiDataBlink);
    enumDjcErrorCodes ProfileLedSwitch(string strItemName, bool bSwitchOn);
    enumDjcErrorCodes ProfileLoad(string strPathame);
    enumDjcErrorCodes ProfileRangeMidiCommandGet(string strItemName, ref short nMidiCommand, ref short nMidiChannel, ref short nControlCode);
    enumDjcErrorCodes ProfileRangeMidiCommandSet(string strItemName, short nMidiCommand, short nMidiChannel, short nControlCode);
    string ProfileRangeNameGetByMidiCommand(short nMidiCommand, short nMidiChannel, short nControlCode);
    enumDjcErrorCodes ProfileReset();
    /// <summary>
    /// ProfileSave and ProfileSaveWithoutDevice are two methods, while djcWrapper's
    /// MidiDjConsoleProfileSave takes a single bCheckDeviceConnected flag.
    /// </summary>
    enumDjcErrorCodes ProfileSave(string strPathame, bool bStoreHexValues);
    enumDjcErrorCodes ProfileSaveWithoutDevice(string strPathame, bool bStoreHexValues);
    enumDjcErrorCodes ProfileTypedItemCountGet(enumDjConsoleItemType nItemType, ref int nCount);
    /// <summary>
    /// nIndex is a position among items of nItemType, so it pairs with ProfileTypedItemCountGet for
    /// the same type.
    /// </summary>
    string ProfileTypedItemNameGet(enumDjConsoleItemType nItemType, int nIndex);
  }
}
