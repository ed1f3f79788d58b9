/*
 * Declares the calls into a MIDI engine: initialization and version queries, listing, opening,
 * reading and writing MIDI devices, an on-screen MIDI keyboard, joining an input and output device
 * as a DJ console, editing and saving that console's profile of named items, driving its display
 * segments, and registering event callbacks. Opened devices are addressed by a short unique id
 * that MidiDevicesOpen writes back through ref. Keyboards are addressed by the int that
 * MidiKeyboardCreate returns, and console, profile and display calls by an int control handle.
 * Most calls return a short result. Text is read back into a caller-supplied char array together
 * with its length.
 */
using System;
using System.Runtime.InteropServices;
using ActiveDjConsoleNetApi;

namespace ActiveDjConsoleNetApi
{
  /// <summary>
  /// The values are implicit and run from 0 to 4 in declaration order, so inserting a member
  /// renumbers every later one. The same five kinds (unmapped, button pressed, button released,
  /// range moved, config change) have Callback...Set registrations in djcWrapper. It has no access
  /// modifier, so it is internal to the assembly.
  /// </summary>
  enum enumDjConsoleEventType
  {
    DJC_EVENT_TYPE_UNMAPPED,
    DJC_EVENT_TYPE_BUTTON_PRESSED,
    DJC_EVENT_TYPE_BUTTON_RELEASED,
    DJC_EVENT_TYPE_RANGE_MOVED,
    DJC_EVENT_TYPE_CONFIG_CHANGE
  };
}

namespace DjConsRenvatecEngWrapper
{
    /// <summary>
    /// Without a modifier this interface is internal. Its members return raw short, int or bool
    /// values, where the IClass... interfaces return enumDjcErrorCodes and plain strings for the
    /// same kinds of operation.
    /// </summary>
    interface djcWrapper
    {
      /* *** GENERAL INFORMATION *** */
      bool DotNetInit(IntPtr hWndCtrl,
                           string szInitString);
      void DotNetExit(IntPtr hWndCtrl);
      bool GetInitInfo(short nVersion,
                            string szProductKey);
      int GetInternalBuild();
      string GetVersion();
      /// <summary>
      /// Returns a plain int, whereas IActiveDjConsoleNetApiObj exposes its LastError as an
      /// enumDjcErrorCodes value.
      /// </summary>
      int GetLastError();

      /* *** MIDI DEVICES *** */
      short MidiDevicesCountGet(bool bInput, ref int nCount);
      /// <summary>
      /// nIndex picks a device by its position in the bInput list that MidiDevicesCountGet counts.
      /// The vendor and product ids come back by ref, and the info string is written into pBuffer.
      /// lenBuffer is the array's capacity and is passed by value, so the buffer must be sized
      /// beforehand. nInfoStringType carries an enumInfoStringType value as a short.
      /// </summary>
      short MidiDevicesInfoGet(bool bInput, int nIndex,
                               short nInfoStringType,
                               ref int nVendorId,
                               ref int nProductId,
                               char[] pBuffer,
                               int lenBuffer);
      /// <summary>
      /// Produces the same outputs as MidiDevicesInfoGet, but the device is addressed by the unique
      /// id from MidiDevicesOpen rather than by its list position.
      /// </summary>
      short MidiDevicesInfoGetByUniqueId(bool bInput, short nDeviceUniqueId,
                                          short nInfoStringType,
                                          ref int nVendorId,
                                          ref int nProductId,
                                          char[] pBuffer,
                                          int lenBuffer);
      void MidiDevicesReset();

      short DisconnectedDeviceTermination(bool bInput, short nDisconnectedDevice, char[] pBuffer, int lenBuffer);
      /// <summary>
      /// The device at list position nIndex gets a unique id, which is written back through
      /// nDeviceUniqueId. That id, not the index, is what Close, IsOpened, the write, filter and
      /// input-callback calls take afterwards.
      /// </summary>
      short MidiDevicesOpen(int hWndCtrl, bool bInput, int nIndex, ref short nDeviceUniqueId);
      short MidiDevicesClose(short nDeviceUniqueId);

      /// <summary>
      /// Returns a short, while the IClassMidiDevices form of IsOpened returns bool.
      /// </summary>
      short MidiDevicesIsOpened(short nDeviceUniqueId);

      /// <summary>
      /// A short MIDI message is split into command, channel and two data values, each passed as
      /// short. MidiDevicesEventReadInt16 hands events back in the same fields, plus the source
      /// device and a timestamp.
      /// </summary>
      short MidiDevicesEventWriteShort(short nDeviceUniqueId,
                                                short nCommand,
                                                short nChannel,
                                                short nData1,
                                                short nData2);
      /// <summary>
      /// For messages that do not fit the command, channel and data split. nBufferLength says how
      /// many chars of pBuffer are meant, so the array may be longer than the message.
      /// </summary>
      short MidiDevicesEventWriteRaw(short nDeviceUniqueId, char[] pBuffer, int nBufferLength);
      short MidiDevicesInputEventFilterSet(short nDeviceUniqueId,
                                                    char[] pBuffer,
                                                    int nBufferLen);

      /// <summary>
      /// Reads an event by an nEventUniqueId the caller already holds. Every field of the event
      /// comes back by ref, including the device it came from.
      /// </summary>
      short MidiDevicesEventReadInt16(short nEventUniqueId,
                                      ref short nDeviceUniqueId,
                                      ref short nCommand,
                                      ref short nChannel,
                                      ref short nData1,
                                      ref short nData2,
                                      ref int nTimeStamp);
      /// <summary>
      /// Reports the raw event's length in nBufferLength. That lets the caller size the array it
      /// passes to MidiDevicesEventReadRaw for the same nEventUniqueId.
      /// </summary>
      short MidiDevicesEventReadRawInfoGet(short nEventUniqueId,
                                           ref short nDeviceUniqueId,
                                           ref int nBufferLength,
                                           ref int nTimeStamp);
      /// <summary>
      /// nBufferLength is passed by value here, so the needed size must already be known, for
      /// example from MidiDevicesEventReadRawInfoGet.
      /// </summary>
      short MidiDevicesEventReadRaw(short nEventUniqueId, char[] pBuffer, int nBufferLength);

      /* *** MIDI KEYBOARD *** */
      int MidiKeyboardCreate(int hWndParent,
                                    int hWndControl,
                                    int dwX,
                                    int dwY,
                                    int dwWidth,
                                    int dwHeight,
                                    short nLowNote,
                                    short nHighNote,
                                    bool bSendEventNotif,
                                    short nOrientation);
      /// <summary>
      /// hWndKeyboard is the int returned by MidiKeyboardCreate; every MidiKeyboard call takes that
      /// value to address the keyboard.
      /// </summary>
      short MidiKeyboardDestroy(int hWndKeyboard);
      /// <summary>
      /// Takes the same low and high note pair that MidiKeyboardCreate receives at creation.
      /// </summary>
      short MidiKeyboardRangeSet(int hWndKeyboard,
                                          short nLowNote,
                                          short nHighNote);
      /// <summary>
      /// Uses the same four position and size values that MidiKeyboardCreate takes.
      /// </summary>
      short MidiKeyboardMove(int hWndKeyboard,
                                      int dwX,
                                      int dwY,
                                      int dwWidth,
                                      int dwHeight);
      short MidiKeyboardRefresh(int hWndKeyboard);
      short MidiKeyboardShow(int hWndKeyboard,
                                      bool bShow);
      short MidiKeyboardNote(int hWndKeyboard,
                                      short nNote,
                                      short nVelocity);

      /// <summary>
      /// The settings struct is passed by ref in both the Get and Set calls, so across this
      /// interface the colors are always the struct's plain ints.
      /// </summary>
      short MidiKeyboardGetSettings(int hWndKeyboard, 
                                             ref MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL config);
      short MidiKeyboardSetSettings(int hWndKeyboard, 
                                             ref MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL config);

      /// <summary>
      /// The device is named by its opened unique id. The Detach calls take only the keyboard
      /// handle, not a device id.
      /// </summary>
      short MidiKeyboardInputAttach(int hWndKeyboard, short nDeviceUniqueId);
      short MidiKeyboardInputDetach(int hWndKeyboard);
      short MidiKeyboardOutputAttach(int hWndKeyboard, short nDeviceUniqueId);
      short MidiKeyboardOutputDetach(int hWndKeyboard);

      /* *** MIDI DEVICES + KEYBOARD METHODS *** */
      short MidiDevicesAttachInputToOutput(short nInputDeviceUniqueId,
                                                    short nOutputDeviceUniqueId);
      /// <summary>
      /// Takes a single device id, while MidiDevicesAttachInputToOutput takes both an input and an
      /// output id.
      /// </summary>
      short MidiDevicesDetachInputFromOutput(short nDeviceUniqueId);

      /* ***  DJ CONSOLE *** */
      short MidiDjConsoleConnect(short nInputDeviceUniqueId,
                                    short nOutputDeviceUniqueId,
                                    int hWndCtrl);
      /// <summary>
      /// Only the control handle is passed, so the console is identified by the handle given to
      /// MidiDjConsoleConnect rather than by its device ids.
      /// </summary>
      short MidiDjConsoleDisconnect(int hWndCtrl);
      /// <summary>
      /// The connection state is returned as bool, and the ids of the connected input and output
      /// devices come back by ref.
      /// </summary>
      bool MidiDjConsoleIsConnected(int hWndCtrl,
                                    ref short nInputDeviceUniqueId,
                                    ref short nOutputDeviceUniqueId);

      /* *** MIDI CIRCUIT FILE MANAGEMENT (PROFILES) *** */
      short MidiDjConsoleProfileInfoStringSet(int hWndCtrl,
                                              short nInfoString,
                                              string strInfoString);
      /// <summary>
      /// lenBuffer is passed by ref here, unlike in the device info calls, so the callee can write
      /// a length back. The IClassMidiDjConsole form returns a string instead.
      /// </summary>
      short MidiDjConsoleProfileInfoStringGet(int hWndCtrl,
                                              short nInfoString,
                                              char[] pBuffer,
                                              ref int lenBuffer);
      /// <summary>
      /// Reports the same vendor and product id pair that MidiDevicesInfoGet gives for a device.
      /// </summary>
      short MidiDjConsoleProfileInfoIdentifiersGet(int hWndCtrl,
                                                   ref int nVendorId,
                                                   ref int nProductId);

      short MidiDjConsoleProfileReset(int hWndCtrl);
      /// <summary>
      /// Items are keyed by strItemName; every per-item call that follows takes that name.
      /// nItemType carries an enumDjConsoleItemType value as a short.
      /// </summary>
      short MidiDjConsoleProfileItemAdd(int hWndCtrl,
                                        string strItemName,
                                        short nItemType,
                                        string strItemDescr,
                                        string strItemTag);
      short MidiDjConsoleProfileItemModify(int hWndCtrl,
                                           string strItemName,
                                           short nItemType,
                                           string strItemDescr,
                                           string strItemTag);
      /// <summary>
      /// nItemType narrows the count to one type. enumDjConsoleItemType defines -1 as
      /// DJC_ITEM_TYPE_ALL.
      /// </summary>
      short MidiDjConsoleProfileItemCountGet(int hWndCtrl,
                                             short nItemType,
                                             ref int nCount);
      /// <summary>
      /// nIndex is a position among items of nItemType, so looping over names needs the count for
      /// the same type from MidiDjConsoleProfileItemCountGet.
      /// </summary>
      short MidiDjConsoleProfileItemNameGet(int hWndCtrl,
                                            short nItemType,
                                            int nIndex,
                                            char[] pBuffer,
                                            ref int lenBuffer);
      short MidiDjConsoleProfileItemInfoStringGet(int hWndCtrl,
                                                  string strItemName,
                                                  short nStringType,
                                                  char[] pBuffer,
                                                  ref int lenBuffer);
      /// <summary>
      /// The type comes back as an int, while the add and modify calls take it as a short.
      /// </summary>
      short MidiDjConsoleProfileItemTypeGet(int hWndCtrl,
                                            string strItemName,
                                            ref int nItemType);
      short MidiDjConsoleProfileItemRemove(int hWndCtrl,
                                           string strItemName);

      short MidiDjConsoleProfileItemLedSwitch(int hWndCtrl, string strItemName, bool bSwitchOn);
      short MidiDjConsoleProfileItemLedBlink(int hWndCtrl, string strItemName, bool bSimulated, int nSimulatedDelay);
      short MidiDjConsoleProfileItemDisplayDataSet(int hWndCtrl, string strItemName, short nData);

      bool MidiDjConsoleProfileItemExistsByName(int hWndCtrl, string strItemName);
      short MidiDjConsoleProfileItemInfoStringSet(int hWndCtrl,
                                                  string strItemName,
                                                  short nStringType,
                                                  string strInfo);
      /// <summary>
      /// A button maps to five values: a command and a data value for press, another pair for
      /// release, and one shared channel. The Set and NameGetByMidiCmd calls for buttons use the
      /// same five.
      /// </summary>
      short MidiDjConsoleProfileButtonMidiCmdGet(int hWndCtrl,
                                                 string strItemName,
                                                 ref short nMidiCommandPressed,
                                                 ref short nMidiCommandReleased,
                                                 ref short nMidiChannel,
                                                 ref short nMidiDataPressed,
                                                 ref short nMidiDataReleased);
      /// <summary>
      /// A range item is one command, one channel and one control code.
      /// </summary>
      short MidiDjConsoleProfileRangeMidiCmdGet(int hWndCtrl,
                                                string strItemName,
                                                ref short nMidiCommand,
                                                ref short nMidiChannel,
                                                ref short nControlCode);
      /// <summary>
      /// An LED has on, off and blink commands and data values on one shared channel, seven values
      /// in all.
      /// </summary>
      short MidiDjConsoleProfileLedMidiCmdGet(int hWndCtrl,
                                              string strItemName,
                                              ref short nMidiCommandOn,
                                              ref short nMidiCommandOff,
                                              ref short nMidiCommandBlink,
                                              ref short nMidiChannel,
                                              ref short nMidiDataOn,
                                              ref short nMidiDataOff,
                                              ref short nMidiDataBlink);
      /// <summary>
      /// A display item uses the same three-value form as a range.
      /// </summary>
      short MidiDjConsoleProfileDisplayMidiCmdGet(int hWndCtrl,
                                                  string strItemName,
                                                  ref short nMidiCommand,
                                                  ref short nMidiChannel,
                                                  ref short nControlCode);

      short MidiDjConsoleProfileButtonMidiCmdSet(int hWndCtrl,
                                                 string strItemName,
                                                 short nMidiCommandPressed,
                                                 short nMidiCommandReleased,
                                                 short nMidiChannel,
                                                 short nMidiDataPressed,
                                                 short nMidiDataReleased);
      short MidiDjConsoleProfileRangeMidiCmdSet(int hWndCtrl,
                                                string strItemName,
                                                short nMidiCommand,
                                                short nMidiChannel,
                                                short nControlCode);
      short MidiDjConsoleProfileLedMidiCmdSet(int hWndCtrl,
                                              string strItemName,
                                              short nMidiCommandOn,
                                              short nMidiCommandOff,
                                              short nMidiCommandBlink,
                                              short nMidiChannel,
                                              short nMidiDataOn,
                                              short nMidiDataOff,
                                              short nMidiDataBlink);
      short MidiDjConsoleProfileDisplayMidiCmdSet(int hWndCtrl,
                                                  string strItemName,
                                                  short nMidiCommand,
                                                  short nMidiChannel,
                                                  short nControlCode);

      /// <summary>
      /// Reverse lookup: from the five values a button was set with, the item name is written into
      /// pBuffer, and lenBuffer is by ref.
      /// </summary>
      short MidiDjConsoleProfileButtonNameGetByMidiCmd(int hWndCtrl,
                                                       short nMidiCommandPressed,
                                                       short nMidiCommandReleased,
                                                       short nMidiChannel,
                                                       short nMidiDataPressed,
                                                       short nMidiDataReleased,
                                                       char[] pBuffer,
                                                       ref int lenBuffer);
      short MidiDjConsoleProfileRangeNameGetByMidiCmd(int hWndCtrl,
                                                      short nMidiCommand,
                                                      short nMidiChannel,
                                                      short nControlCode,
                                                      char[] pBuffer,
                                                      ref int lenBuffer);
      short MidiDjConsoleProfileLedNameGetByMidiCmd(int hWndCtrl,
                                                    short nMidiCommandOn,
                                                    short nMidiCommandOff,
                                                    short nMidiCommandBlink,
                                                    short nMidiChannel,
                                                    short nMidiDataOn,
                                                    short nMidiDataOff,
                                                    short nMidiDataBlink,
                                                    char[] pBuffer,
                                                    ref int lenBuffer);
      short MidiDjConsoleProfileDisplayNameGetByMidiCmd(int hWndCtrl,
                                                        short nMidiCommand,
                                                        short nMidiChannel,
                                                        short nControlCode,
                                                        char[] pBuffer,
                                                        ref int lenBuffer);

      /* *** MIDI EVENT MANAGEMENT *** */
      short MidiDjConsoleEventUnmappedRead(int hWndCtrl,
                                           short nEventUniqueId,
                                           ref short nCommand,
                                           ref short nChannel,
                                           ref short nData1,
                                           ref short nData2,
                                           ref int nTimeStamp);
      /// <summary>
      /// A mapped event is read as an item name plus its current value and timestamp, while
      /// MidiDjConsoleEventUnmappedRead returns the raw command, channel and data.
      /// </summary>
      short MidiDjConsoleEventMappedRead(int hWndCtrl,
                                         short nEventUniqueId,
                                         char[] pBufferName,
                                         ref int lenBufferName,
                                         ref short nCurrValue,
                                         ref int nTimeStamp);

      /* *** GENERIC PROFILE SETTINGS E FILE INTERCHANGE *** */
      short MidiDjConsoleProfileSave(int hWndCtrl,
                                     string szPathame,
                                     bool bStoreHexValues,
                                     bool bCheckDeviceConnected);
      /// <summary>
      /// Loads a profile from a path. MidiDjConsoleProfileInternalLoad instead takes a built-in
      /// profile index, an enumInternalProfiles value passed as short.
      /// </summary>
      short MidiDjConsoleProfileLoad(int hWndCtrl,
                                     string szPathame);
      short MidiDjConsoleProfileInternalLoad(int hWndCtrl,
                                             short nProfile);
      /// <summary>
      /// Counts the built-in profiles that MidiDjConsoleProfileInternalLoad and
      /// MidiDjConsoleProfileInternalNameGet address by index.
      /// </summary>
      short MidiDjConsoleProfileInternalCountGet(int hWndCtrl,
                                                 ref int nCount);
      short MidiDjConsoleProfileInternalNameGet(int hWndCtrl,
                                                short nProfile,
                                                char[] pBuffer,
                                                ref int lenBuffer);

      void MidiDjConsoleEnableMappedEvents(int hWndCtrl,
                                           bool bEnable);
      
      /* *** MIDI DJC DISPLAY *** */
      short MidiDjConsoleDisplayIsAvailable(int hWndCtrl, ref bool bHasDisplay);
      /// <summary>
      /// The nIndex taken by the segment info, symbol, string and scroll calls selects one of the
      /// segments counted here.
      /// </summary>
      short MidiDjConsoleDisplaySegmentsCountGet(int hWndCtrl, ref int nCount);
      /// <summary>
      /// Reports a segment's MIDI channel, its number of cells and a string in pBuffer. nCells
      /// bounds the nCell that MidiDjConsoleDisplaySegmentSymbolShow takes.
      /// </summary>
      short MidiDjConsoleDisplaySegmentInfoGet(int hWndCtrl, int nIndex, ref short nMidiChannel, ref int nCells, char[] pBuffer, ref int lenBuffer);
      short MidiDjConsoleDisplaySegmentSymbolShow(int hWndCtrl, int nIndex, short nSymbol, int nCell);
      short MidiDjConsoleDisplaySegmentStringShow(int hWndCtrl, int nIndex, char[] pBuffer, int nBufferLen);
      /// <summary>
      /// Has the same parameters as MidiDjConsoleDisplaySegmentStringShow, with an added nDelay.
      /// </summary>
      short MidiDjConsoleDisplaySegmentStringScroll(int hWndCtrl, int nIndex, char[] pBuffer, int nBufferLen, int nDelay);

      /* *** CALLBACK SETTING *** */
      short CallbackInputShortMessageSet(short nDeviceUniqueId,
                                        CallbackMidiDevicesEventShortReceived pCallback,
                                        int nUserData);
      /// <summary>
      /// The input-message callbacks are registered per opened device id. Each setter pairs its
      /// delegate with an int nUserData.
      /// </summary>
      short CallbackInputRawMessageSet(short nDeviceUniqueId,
                                        CallbackMidiDevicesEventRawReceived pCallback,
                                        int nUserData);
      /// <summary>
      /// From here on, callbacks are registered per control handle rather than per device.
      /// </summary>
      short CallbackConfigChangeSet(int hWndCtrl,
                                    CallbackMidiDevicesConfigChanged pCallback,
                                    int nUserData);
      short CallbackOpenRemovedSet(int hWndCtrl,
                                   CallbackMidiDevicesOpenRemoved pCallback,
                                   int nUserData);
      short CallbackUnmappedSet(int hWndCtrl,
                                CallbackMidiDjConsoleEventUnmapped pCallback,
                                int nUserData);
      short CallbackButtonPressedSet(int hWndCtrl,
                                     CallbackMidiDjConsoleEventButtonPressed pCallback,
                                     int nUserData);
      short CallbackButtonReleasedSet(int hWndCtrl,
                                      CallbackMidiDjConsoleEventButtonReleased pCallback,
                                      int nUserData);
      short CallbackRangeMovedSet(int hWndCtrl,
                                  CallbackMidiDjConsoleEventRangeMoved pCallback,
                                  int nUserData);
      /// <summary>
      /// Registered per control handle, not per keyboard handle, although
      /// CallbackMidiKeyboardNotification itself receives hWndKeyboard.
      /// </summary>
      short CallbackKeyboardNotificationSet(int hWndCtrl,
                                  CallbackMidiKeyboardNotification pCallback,
                                  int nUserData);
    }
    /// <summary>
    /// Sequential layout keeps the fields in declaration order when the struct is marshaled.
    /// Reordering or inserting fields changes what each offset holds for code that reads it by ref
    /// through MidiKeyboardGetSettings or MidiKeyboardSetSettings.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL
    {
      /// <summary>
      /// All nine fields are int colors. They match, by name and order, the System.Drawing.Color
      /// fields of MIDI_VIRTUAL_KEYBOARD_SETTINGS.
      /// </summary>
      public int colorBackground;
      public int colorWhiteKeys;
      public int colorBlackKeys;

      public int colorWhiteKeysBorders;
      public int colorBlackKeysBorders;
      public int colorWhiteKeysPressed;
      public int colorBlackKeysPressed;
      public int colorWhiteKeysPressedBorders;
      public int colorBlackKeysPressedBorders;
    }
}
