/*
 * Exposes a MIDI DJ console to COM clients as a thin pass-through to the engine object reached
 * through the owner's DJC member. After Init binds an owning ActiveDjConsoleNetApiObj, each public
 * method reads that owner's m_nId and narrows enum arguments to Int16 where the engine takes
 * shorts. It then calls one engine method and, for most methods, converts the integer result to
 * enumDjcErrorCodes. String-returning methods share one pattern: a fresh 1024-char buffer, a test
 * that treats only zero as success, trimming on success and an empty string on failure. The
 * wrapper holds no state beyond the owner reference, so all device and profile data lives in the
 * engine under m_nId.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ActiveDjConsoleNetApi
{
    /// <summary>
    /// COM-visible wrapper that forwards every call to the owning object's DJC engine under that
    /// object's m_nId. Nearly every method also stores its result in the owner's m_nLastError, so
    /// one last-error value is shared with everything else that writes to that owner.
    /// </summary>
    [GuidAttribute("9DF9A787-FDEE-4495-BC87-027D78B900BB")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ActiveDjConsoleNetApiObj.ClassMidiDjConsole")]
    [ComVisible(true)]
    public class ClassMidiDjConsole : IClassMidiDjConsole
    {

	#region Variables

        // ActiveX object
        private ActiveDjConsoleNetApiObj m_djConsole;

	#endregion

	#region Constructor

        /// <summary>
        /// COM clients need a public parameterless constructor. The object cannot be used until
        /// Init has set the owner, because every method dereferences m_djConsole.
        /// </summary>
        public ClassMidiDjConsole()
        {

        }

	#endregion

	#region Methods

        /// <summary>
        /// Must run before any public method is called. Until then m_djConsole is null and every
        /// call throws.
        /// </summary>
        internal void Init(ActiveDjConsoleNetApiObj sender)
        {
            // Only the reference is stored. A second call rebinds this wrapper to another owner,
            // after which every call uses that owner's engine, m_nId and last-error slot.
            m_djConsole = sender;
        }

	#endregion

	#region Public exposed

	#region Device management

        /// <summary>
        /// The owner's m_nId is passed along, so the engine ties the connection to this owner. The
        /// result is stored as the last error as well as returned.
        /// </summary>
        public enumDjcErrorCodes Connect(Int16 nInputDeviceUniqueId, Int16 nOutputDeviceUniqueId)
        {
            // Unlike the other engine calls, the owner id is the last argument here, after the two
            // device ids, so keep this order when editing. Any int the engine returns is cast to
            // the enum, even one with no named member.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleConnect(nInputDeviceUniqueId,
                                                   nOutputDeviceUniqueId, m_djConsole.m_nId);

            // Returns the value just stored rather than asking the engine again, so the caller and
            // m_nLastError see the same code.
            return m_djConsole.m_nLastError;
        }


        /// <summary>
        /// Needs no device ids, because the engine gets only the owner's m_nId, the same id Connect
        /// passed.
        /// </summary>
        public enumDjcErrorCodes Disconnect()
        {
            // The result overwrites m_nLastError even on success, so an earlier error from any
            // other call on this owner is lost.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleDisconnect(m_djConsole.m_nId);

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Returns the engine's answer directly and leaves m_nLastError untouched. The device ids
        /// come back through the ref parameters.
        /// </summary>
        public Boolean IsConnected(ref Int16 nInputDeviceUniqueId, ref Int16 nOutputDeviceUniqueId)
        {
            // Both ref values are written into the caller's variables by the engine; what they
            // hold when the result is false is up to the engine.
            return m_djConsole.DJC.MidiDjConsoleIsConnected(m_djConsole.m_nId,
                                           ref nInputDeviceUniqueId, ref nOutputDeviceUniqueId);
        }
	#endregion

	#region Profile management methods


        /// <summary>
        /// Sets one info string of the loaded profile, chosen by the enum, which is narrowed to
        /// Int16 for the engine.
        /// </summary>
        public enumDjcErrorCodes ProfileInfoStringSet(enumProfileInfoStringType nStringType,
                                                       String strInfo)
        {
            // strInfo is passed unchanged, and no null, length or content check happens in the
            // wrapper.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileInfoStringSet(
                                                m_djConsole.m_nId, (Int16)nStringType, strInfo);

            // Returning the stored value keeps the return and m_nLastError equal until another
            // call on the same owner overwrites it.
            return m_djConsole.m_nLastError;
        }


        /// <summary>
        /// Acts only on the profile under this owner's m_nId. The wrapper caches no profile data,
        /// so nothing here needs resetting alongside it.
        /// </summary>
        public enumDjcErrorCodes ProfileReset()
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileReset(m_djConsole.m_nId);

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Adds an item keyed by strItemName, the name that later calls such as ProfileLedSwitch,
        /// ProfileItemTypeGet and the MIDI command setters use to find it.
        /// </summary>
        public enumDjcErrorCodes ProfileItemAdd(String strItemName, enumDjConsoleItemType nItemType,
                                                String strItemDescr, String strItemTag)
        {
            // The wrapper checks neither for an existing name nor for empty strings.
            // ProfileItemExistsByName can be called first, and any refusal comes back only as this
            // return code.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemAdd(
                                                m_djConsole.m_nId, strItemName, (Int16)nItemType,
                                                strItemDescr, strItemTag);

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Takes the same arguments as ProfileItemAdd. strItemName selects the existing item, and
        /// the other three values are sent as its new type, description and tag.
        /// </summary>
        public enumDjcErrorCodes ProfileItemModify(String strItemName, enumDjConsoleItemType nItemType,
                                                   String strItemDescr, String strItemTag)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemModify(
                                                m_djConsole.m_nId, strItemName, (Int16)nItemType,
                                                strItemDescr, strItemTag);

            return m_djConsole.m_nLastError;
        }


        /// <summary>
        /// Removes by name only, so the item's type is not needed.
        /// </summary>
        public enumDjcErrorCodes ProfileItemRemove(String strItemName)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemRemove(m_djConsole.m_nId,
                                                                                  strItemName);
            return m_djConsole.m_nLastError;
        }


        /// <summary>
        /// Returns a plain Boolean and leaves m_nLastError unchanged, so the last error still
        /// reflects the previous call.
        /// </summary>
        public Boolean ProfileItemExistsByName(String strItemName)
        {
            // Useful before ProfileItemAdd or ProfileItemRemove, since neither checks the name in
            // this wrapper.
            return m_djConsole.DJC.MidiDjConsoleProfileItemExistsByName(m_djConsole.m_nId, strItemName);
        }

        /// <summary>
        /// Turns an LED item on or off by name. bSwitchOn goes to the engine as is.
        /// </summary>
        public enumDjcErrorCodes ProfileLedSwitch(String strItemName, Boolean bSwitchOn)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemLedSwitch(
                                                m_djConsole.m_nId, strItemName, bSwitchOn);

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// bSimulated and nSimulatedDelay are passed to the engine unchanged. No range is checked
        /// here.
        /// </summary>
        public enumDjcErrorCodes ProfileLedBlink(String strItemName, Boolean bSimulated, int nSimulatedDelay)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemLedBlink(
                                                m_djConsole.m_nId, strItemName, bSimulated, nSimulatedDelay);

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// nData is an Int16 sent unchanged; which values the display item accepts is decided by
        /// the engine.
        /// </summary>
        public enumDjcErrorCodes ProfileDisplayDataSet(String strItemName, Int16 nData)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemDisplayDataSet(
                                                m_djConsole.m_nId, strItemName, nData);

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// The type argument DJC_ITEM_TYPE_ALL counts items of every type. ProfileTypedItemCountGet
        /// uses the same engine call with a specific type instead.
        /// </summary>
        public enumDjcErrorCodes ProfileItemCountGet(ref int nCount)
        {
            // nCount is written in place through ref. This count pairs with ProfileItemNameGet,
            // which passes the same DJC_ITEM_TYPE_ALL filter.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemCountGet(
                                                m_djConsole.m_nId,
                                                (Int16)enumDjConsoleItemType.DJC_ITEM_TYPE_ALL, ref nCount);

            return m_djConsole.m_nLastError;
        }


        /// <summary>
        /// Looks up the name at position nIndex among items of all types. The index is not checked
        /// against ProfileItemCountGet here.
        /// </summary>
        public String ProfileItemNameGet(int nIndex)
        {
            // The engine fills a fixed 1024-char buffer, and nBufLen tells it the capacity.
            char[] pChr  = new char[1024];
            // The capacity sent is 1024, matching the array length. The value the engine writes
            // back is never read, so the string length comes only from the trimming below.
            int nBufLen = 1024; // Max size

            // The type filter is DJC_ITEM_TYPE_ALL, as in ProfileItemCountGet, so indexes are
            // counted over the same set of items.
            int nRet = m_djConsole.DJC.MidiDjConsoleProfileItemNameGet(m_djConsole.m_nId, (Int16)enumDjConsoleItemType.DJC_ITEM_TYPE_ALL,
                                                       nIndex, pChr, ref nBufLen);

            // Only a return of exactly 0 counts as success. Any other value, negative or positive,
            // is cast and stored as the error.
            if (nRet == 0)
            {
                // All ok
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;
                // new String(pChr) keeps all 1024 chars, including the unused '\0' tail, which is
                // dropped before Trim removes whitespace.
                String strRet = new String(pChr);
                strRet = strRet.TrimEnd('\0');
                // Example: a buffer holding "  Cue A " followed by 1016 '\0' chars becomes "  Cue
                // A " after TrimEnd and "Cue A" after Trim. A '\0' inside the name stays, because
                // TrimEnd strips only from the end.
                return strRet.Trim();
            }
            else
            {
                // Some errors occurred
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nRet;
                // On failure the caller gets an empty string, so only m_nLastError tells a failure
                // apart from an item with an empty name.
                return "";
            }
        }

        /// <summary>
        /// Reads one info string of the named item. The enum selects which one and is narrowed to
        /// Int16.
        /// </summary>
        public String ProfileItemInfoStringGet(String strItemName,
                                               enumProfileItemInfoStringType nStringType)
        {
            // A new array is made on each call, so strings from separate calls never share
            // storage.
            char[] pChr  = new char[1024];
            int nBufLen = 1024; // Max size

            int nRet = m_djConsole.DJC.MidiDjConsoleProfileItemInfoStringGet(m_djConsole.m_nId,
                                                             strItemName, (Int16)nStringType,
                                                             pChr, ref nBufLen);
            // Same rule as the other string getters: 0 is success, and any other code is stored
            // while an empty string is returned.
            if (nRet == 0)
            {
                // All ok
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;
                String strRet = new String(pChr);
                strRet = strRet.TrimEnd('\0');
                return strRet.Trim();
            }
            else
            {
                // Some errors occurred
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nRet;
                // A failed call and an item whose info string is empty or all whitespace both
                // return "", and only m_nLastError tells them apart.
                return "";
            }
        }

        public enumDjcErrorCodes ProfileItemTypeGet(String strItemName,
                                                    ref enumDjConsoleItemType nItemType)
        {
            // The engine writes a plain int, which is cast to the enum afterwards. The cast runs
            // even on failure, so nItemType is overwritten with whatever the engine left, 0 if it
            // wrote nothing.
            int nItemTypeTemp = 0;

            // The engine's code is recorded before the cast below, so m_nLastError holds the
            // engine's result even if the type value is meaningless.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemTypeGet(
                                                m_djConsole.m_nId, strItemName, ref nItemTypeTemp);

            nItemType = (enumDjConsoleItemType)nItemTypeTemp;

            return m_djConsole.m_nLastError;
        }


        /// <summary>
        /// Calls the same engine save as ProfileSaveWithoutDevice. The last argument, true here and
        /// false there, is the only difference.
        /// </summary>
        public enumDjcErrorCodes ProfileSave(String strPathame, Boolean bStoreHexValues)
        {
            // strPathame goes to the engine as given; no path check or extension handling happens
            // here.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileSave(m_djConsole.m_nId,
                                                   strPathame, bStoreHexValues, true);

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Takes the same arguments as ProfileSave and differs only in the false passed as the
        /// final engine argument.
        /// </summary>
        public enumDjcErrorCodes ProfileSaveWithoutDevice(String strPathame, Boolean bStoreHexValues)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileSave(m_djConsole.m_nId,
                                                   strPathame, bStoreHexValues, false);

            return m_djConsole.m_nLastError;
        }


        /// <summary>
        /// Loads from a file path. The wrapper caches nothing, so every later getter asks the
        /// engine for the loaded profile's data.
        /// </summary>
        public enumDjcErrorCodes ProfileLoad(String strPathame)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileLoad(m_djConsole.m_nId,
                                                   strPathame);

            return m_djConsole.m_nLastError;
        }


        /// <summary>
        /// Counts only items of nItemType. Pair it with ProfileTypedItemNameGet using the same type
        /// so the indexes cover the same items.
        /// </summary>
        public enumDjcErrorCodes ProfileTypedItemCountGet(enumDjConsoleItemType nItemType, ref int nCount)
        {
            // The enum is narrowed to Int16, so this call differs from ProfileItemCountGet only in
            // the type argument.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemCountGet(
                                                m_djConsole.m_nId, (Int16)nItemType, ref nCount);

            return m_djConsole.m_nLastError;
        }


        /// <summary>
        /// Same buffer handling as ProfileItemNameGet, but the index counts only items of
        /// nItemType.
        /// </summary>
        public String ProfileTypedItemNameGet(enumDjConsoleItemType nItemType, int nIndex)
        {
            // A fresh zero-filled array, so its unused tail is '\0' and the TrimEnd below removes
            // it.
            char[] pChr  = new char[1024];
            int nBufLen = 1024; // Max size

            int nRet = m_djConsole.DJC.MidiDjConsoleProfileItemNameGet(m_djConsole.m_nId, (Int16)nItemType,
                                                       nIndex, pChr, ref nBufLen);
            // Only 0 is success; for example, an engine return of 5 would store
            // (enumDjcErrorCodes)5 and return "".
            if (nRet == 0)
            {
                // All ok
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;
                String strRet = new String(pChr);
                strRet = strRet.TrimEnd('\0');
                return strRet.Trim();
            }
            else
            {
                // Some errors occurred
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nRet;
                // Empty on failure, exactly as in ProfileItemNameGet.
                return "";
            }
        }


        /// <summary>
        /// Neither the engine's result nor an error is recorded; m_nLastError keeps its previous
        /// value.
        /// </summary>
        public void EnableMappedEvents(Boolean bEnable)
        {
            m_djConsole.DJC.MidiDjConsoleEnableMappedEvents(m_djConsole.m_nId, bEnable);
        }


        /// <summary>
        /// Reads one info string of the whole profile rather than of an item, using the same enum
        /// as ProfileInfoStringSet.
        /// </summary>
        public String ProfileInfoStringGet(enumProfileInfoStringType nStringType)
        {
            char[] pChr  = new char[1024];
            int nBufLen = 1024; // Max size

            // The enum is narrowed to Int16 as in ProfileInfoStringSet, so a string set under one
            // type value is read back with that same value.
            int nRet = m_djConsole.DJC.MidiDjConsoleProfileInfoStringGet(m_djConsole.m_nId,
                                                        (Int16)nStringType, pChr, ref nBufLen);
            if (nRet == 0)
            {
                // All ok
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;
                String strRet = new String(pChr);
                strRet = strRet.TrimEnd('\0');
                return strRet.Trim();
            }
            else
            {
                // Some errors occurred
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nRet;
                return "";
            }
        }

        /// <summary>
        /// Both ids come back through ref into the caller's variables; on failure they hold
        /// whatever the engine left.
        /// </summary>
        public enumDjcErrorCodes ProfileInfoIdentifiersGet(ref int nVendorId, ref int nProductId)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileInfoIdentifiersGet(
                                                m_djConsole.m_nId, ref  nVendorId, ref nProductId);

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// All five ref values are outputs. The caller's current values are passed in first because
        /// C# ref requires initialized variables.
        /// </summary>
        public enumDjcErrorCodes ProfileButtonMidiCommandGet(String strItemName,
                                                             ref Int16 nMidiCommandPressed,
                                                             ref Int16 nMidiCommandReleased,
                                                             ref Int16 nMidiChannel,
                                                             ref Int16 nMidiDataPressed,
                                                             ref Int16 nMidiDataReleased)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileButtonMidiCmdGet(
                                                m_djConsole.m_nId, strItemName, ref nMidiCommandPressed,
                                                ref nMidiCommandReleased, ref nMidiChannel,
                                                ref nMidiDataPressed, ref nMidiDataReleased);
            return m_djConsole.m_nLastError;
        }


        /// <summary>
        /// Range items have one command, channel and control code rather than the pressed and
        /// released pairs of a button.
        /// </summary>
        public enumDjcErrorCodes ProfileRangeMidiCommandGet(String strItemName, ref Int16 nMidiCommand,
                                                            ref Int16 nMidiChannel, ref Int16 nControlCode)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileRangeMidiCmdGet(
                                                m_djConsole.m_nId, strItemName, ref nMidiCommand,
                                                ref nMidiChannel, ref nControlCode);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// LED items carry three commands and three data values, one each for on, off and blink,
        /// sharing one channel.
        /// </summary>
        public enumDjcErrorCodes ProfileLedMidiCommandGet(String strItemName, ref Int16 nMidiCommandOn,
                                                          ref Int16 nMidiCommandOff,
                                                          ref Int16 nMidiCommandBlink,
                                                          ref Int16 nMidiChannel, ref Int16 nMidiDataOn,
                                                          ref Int16 nMidiDataOff,
                                                          ref Int16 nMidiDataBlink)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileLedMidiCmdGet(
                                                m_djConsole.m_nId, strItemName, ref nMidiCommandOn,
                                                ref nMidiCommandOff, ref nMidiCommandBlink,
                                                ref nMidiChannel, ref nMidiDataOn, ref nMidiDataOff,
                                                ref nMidiDataBlink);
            return m_djConsole.m_nLastError;
        }


        /// <summary>
        /// Same shape as ProfileRangeMidiCommandGet, but for display items.
        /// </summary>
        public enumDjcErrorCodes ProfileDisplayMidiCommandGet(String strItemName, ref Int16 nMidiCommand,
                                                              ref Int16 nMidiChannel, ref Int16 nControlCode)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileDisplayMidiCmdGet(
                                                m_djConsole.m_nId, strItemName, ref nMidiCommand,
                                                ref nMidiChannel, ref nControlCode);
            return m_djConsole.m_nLastError;
        }


        /// <summary>
        /// Sets the button mapping that ProfileButtonMidiCommandGet reads back. The values are
        /// Int16, and no MIDI range is checked here.
        /// </summary>
        public enumDjcErrorCodes ProfileButtonMidiCommandSet(String strItemName, Int16 nMidiCommandPressed,
                                                             Int16 nMidiCommandReleased,
                                                             Int16 nMidiChannel, Int16 nMidiDataPressed,
                                                             Int16 nMidiDataReleased)
        {
            // The five values are passed in the same order as the getter's refs.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileButtonMidiCmdSet(
                                                m_djConsole.m_nId, strItemName, nMidiCommandPressed,
                                                nMidiCommandReleased, nMidiChannel, nMidiDataPressed,
                                                nMidiDataReleased);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// The wrapper does not check that the named item is a range item; it sends the call and
        /// returns the engine's code.
        /// </summary>
        public enumDjcErrorCodes ProfileRangeMidiCommandSet(String strItemName, Int16 nMidiCommand,
                                                            Int16 nMidiChannel, Int16 nControlCode)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileRangeMidiCmdSet(
                                                m_djConsole.m_nId, strItemName, nMidiCommand, nMidiChannel,
                                                nControlCode);
            return m_djConsole.m_nLastError;
        }


        /// <summary>
        /// Seven values in the same order as ProfileLedMidiCommandGet: three commands, the channel,
        /// then three data values.
        /// </summary>
        public enumDjcErrorCodes ProfileLedMidiCommandSet(String strItemName, Int16 nMidiCommandOn,
                                                          Int16 nMidiCommandOff, Int16 nMidiCommandBlink,
                                                          Int16 nMidiChannel, Int16 nMidiDataOn,
                                                          Int16 nMidiDataOff, Int16 nMidiDataBlink)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileLedMidiCmdSet(
                                                m_djConsole.m_nId, strItemName, nMidiCommandOn,
                                                nMidiCommandOff, nMidiCommandBlink, nMidiChannel,
                                                nMidiDataOn, nMidiDataOff, nMidiDataBlink);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Display counterpart of ProfileRangeMidiCommandSet, with the same three values.
        /// </summary>
        public enumDjcErrorCodes ProfileDisplayMidiCommandSet(String strItemName, Int16 nMidiCommand,
                                                              Int16 nMidiChannel, Int16 nControlCode)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileDisplayMidiCmdSet(
                                                m_djConsole.m_nId, strItemName, nMidiCommand,
                                                nMidiChannel, nControlCode);
            return m_djConsole.m_nLastError;
        }


        /// <summary>
        /// Reverse of ProfileButtonMidiCommandGet: the five values are the lookup key, and the item
        /// name is the result.
        /// </summary>
        public String ProfileButtonNameGetByMidiCommand(Int16 nMidiCommandPressed,
                                                        Int16 nMidiCommandReleased,
                                                        Int16 nMidiChannel,
                                                        Int16 nMidiDataPressed,
                                                        Int16 nMidiDataReleased)
        {
            char[] pChr  = new char[1024];
            int nBufLen = 1024; // Max size

            // All five values go to the engine as the key; how they are matched is decided by the
            // engine.
            int nRet = m_djConsole.DJC.MidiDjConsoleProfileButtonNameGetByMidiCmd(m_djConsole.m_nId,
                                                                   nMidiCommandPressed,
                                                                   nMidiCommandReleased,
                                                                   nMidiChannel,
                                                                   nMidiDataPressed, nMidiDataReleased,
                                                                   pChr, ref nBufLen);
            if (nRet == 0)
            {
                // All ok
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;
                String strRet = new String(pChr);
                strRet = strRet.TrimEnd('\0');
                return strRet.Trim();
            }
            else
            {
                // Some errors occurred
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nRet;
                // No match and failure both yield "", so m_nLastError holds the engine code that
                // tells them apart.
                return "";
            }
        }

        /// <summary>
        /// Reverse of ProfileRangeMidiCommandGet, keyed by command, channel and control code.
        /// </summary>
        public String ProfileRangeNameGetByMidiCommand(Int16 nMidiCommand, Int16 nMidiChannel,
                                                       Int16 nControlCode)
        {
            char[] pChr  = new char[1024];
            int nBufLen = 1024; // Max size

            int nRet = m_djConsole.DJC.MidiDjConsoleProfileRangeNameGetByMidiCmd(m_djConsole.m_nId,
                                                                  nMidiCommand, nMidiChannel,
                                                                  nControlCode, pChr, ref nBufLen);
            if (nRet == 0)
            {
                // All ok
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;
                String strRet = new String(pChr);
                strRet = strRet.TrimEnd('\0');
                return strRet.Trim();
            }
            else
            {
                // Some errors occurred
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nRet;
                return "";
            }
        }


        /// <summary>
        /// Reverse of ProfileLedMidiCommandGet; the seven values are passed in that getter's order.
        /// </summary>
        public String ProfileLedNameGetByMidiCommand(Int16 nMidiCommandOn, Int16 nMidiCommandOff,
                                                     Int16 nMidiCommandBlink, Int16 nMidiChannel,
                                                     Int16 nMidiDataOn, Int16 nMidiDataOff,
                                                     Int16 nMidiDataBlink)
        {
            char[] pChr  = new char[1024];
            int nBufLen = 1024; // Max size

            int nRet = m_djConsole.DJC.MidiDjConsoleProfileLedNameGetByMidiCmd(m_djConsole.m_nId,
                                                                nMidiCommandOn, nMidiCommandOff,
                                                                nMidiCommandBlink, nMidiChannel,
                                                                nMidiDataOn, nMidiDataOff,
                                                                nMidiDataBlink, pChr, ref nBufLen);
            // Same success rule as the other lookups: only 0 yields a name.
            if (nRet == 0)
            {
                // All ok
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;
                String strRet = new String(pChr);
                strRet = strRet.TrimEnd('\0');
                return strRet.Trim();
            }
            else
            {
                // Some errors occurred
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nRet;
                return "";
            }
        }

        /// <summary>
        /// Reverse of ProfileDisplayMidiCommandGet, with the same key shape as the range lookup.
        /// </summary>
        public String ProfileDisplayNameGetByMidiCommand(Int16 nMidiCommand, Int16 nMidiChannel,
                                                         Int16 nControlCode)
        {
            char[] pChr  = new char[1024];
            int nBufLen = 1024; // Max size

            int nRet = m_djConsole.DJC.MidiDjConsoleProfileDisplayNameGetByMidiCmd(m_djConsole.m_nId,
                                                                   nMidiCommand, nMidiChannel,
                                                                   nControlCode, pChr, ref nBufLen);
            if (nRet == 0)
            {
                // All ok
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;
                String strRet = new String(pChr);
                strRet = strRet.TrimEnd('\0');
                return strRet.Trim();
            }
            else
            {
                // Some errors occurred
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nRet;
                return "";
            }
        }
	#endregion

	#region Display management

        /// <summary>
        /// The engine's return code is ignored. If the call fails, bAvail stays false and
        /// m_nLastError is not updated.
        /// </summary>
        public Boolean DisplaySegmentManagementAvailable()
        {
            // Starts false, so a call in which the engine does not write the flag reads as not
            // available.
            Boolean bAvail = false;
            // The int result of this call is not kept anywhere.
            m_djConsole.DJC.MidiDjConsoleDisplayIsAvailable(m_djConsole.m_nId, ref bAvail);
            return bAvail;
        }


        /// <summary>
        /// nCount is written in place. Segment indexes passed to the methods below are not checked
        /// against it in this wrapper.
        /// </summary>
        public enumDjcErrorCodes DisplaySegmentCountGet(ref int nCount)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleDisplaySegmentsCountGet(
                    m_djConsole.m_nId, ref nCount);

            return m_djConsole.m_nLastError;
        }


        /// <summary>
        /// The segment name is the return value, and the MIDI channel and cell count come back
        /// through ref. On failure the name is an empty string and the ref values are whatever the
        /// engine left in them.
        /// </summary>
        public String DisplaySegmentInfoGet(int nIndex, ref Int16 nMidiChannel, ref Int32 nCells)
        {
            // Same 1024-char buffer as the item getters. The name comes back here, while the
            // numeric values come through ref.
            char[] pChr  = new char[1024];
            int nBufLen = 1024; // Max size

            int nRet = m_djConsole.DJC.MidiDjConsoleDisplaySegmentInfoGet(m_djConsole.m_nId, nIndex,
                                                          ref nMidiChannel, ref nCells,
                                                          pChr, ref nBufLen);
            if (nRet == 0)
            {
                // All ok
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;
                String strRet = new String(pChr);
                strRet = strRet.TrimEnd('\0');
                // Trimming applies to the name only; nMidiChannel and nCells stay exactly as the
                // engine wrote them.
                return strRet.Trim();
            }
            else
            {
                // Some errors occurred
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nRet;
                return "";
            }
        }


        /// <summary>
        /// Shows nSymbol in cell nCell of segment nIndex. All three values pass unchanged, and no
        /// range is checked here.
        /// </summary>
        public enumDjcErrorCodes DisplaySegmentSymbolShow(int nIndex, Int16 nSymbol, int nCell)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleDisplaySegmentSymbolShow(
                    m_djConsole.m_nId, nIndex, nSymbol, nCell);

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// nBufferLen is passed separately from pBuffer and is not checked against pBuffer.Length
        /// here.
        /// </summary>
        public enumDjcErrorCodes DisplaySegmentStringShow(int nIndex, Char[] pBuffer, int nBufferLen)
        {
            // pBuffer is handed over as is, so its contents are neither trimmed nor terminated
            // here.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleDisplaySegmentStringShow(
                    m_djConsole.m_nId, nIndex, pBuffer, nBufferLen);

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// nDelay is passed to the engine unchanged. No range is checked here.
        /// </summary>
        public enumDjcErrorCodes DisplaySegmentStringScroll(int nIndex, Char[] pBuffer,
                                                            int nBufferLen, int nDelay)
        {
            // Scroll counterpart of DisplaySegmentStringShow, with the same buffer and length
            // handling.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleDisplaySegmentStringScroll(
                    m_djConsole.m_nId, nIndex, pBuffer, nBufferLen, nDelay);

            return m_djConsole.m_nLastError;
        }

	#endregion

	#region Internal profiles


        /// <summary>
        /// The enum is narrowed to short for the engine. Values outside the short range would wrap
        /// around.
        /// </summary>
        public enumDjcErrorCodes ProfileInternalLoad(enumInternalProfiles nProfile)
        {
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileInternalLoad(
                    m_djConsole.m_nId, (short)nProfile);

            return m_djConsole.m_nLastError;
        }


        public enumDjcErrorCodes ProfileInternalCountGet(ref int nCount)
        {
            // nCount is written in place through ref, as with the other count getters.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileInternalCountGet(
                    m_djConsole.m_nId, ref nCount);
            return m_djConsole.m_nLastError;
        }


        /// <summary>
        /// Uses the same (short) narrowing as ProfileInternalLoad, so a given enum value refers to
        /// the same built-in profile in both calls.
        /// </summary>
        public String ProfileInternalNameGet(enumInternalProfiles nProfile)
        {
            char[] pChr  = new char[1024];
            int nBufLen = 1024; // Max size

            int nRet = m_djConsole.DJC.MidiDjConsoleProfileInternalNameGet(m_djConsole.m_nId,
                                                          (short)nProfile, pChr, ref nBufLen);
            // Only 0 is success, as in every string getter here.
            if (nRet == 0)
            {
                // All ok
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;
                String strRet = new String(pChr);
                strRet = strRet.TrimEnd('\0');
                return strRet.Trim();
            }
            else
            {
                // Some errors occurred
                m_djConsole.m_nLastError =  (enumDjcErrorCodes)nRet;
                // Empty on failure, with the engine's code kept in m_nLastError.
                return "";
            }
        }

	#endregion

	#endregion


    }
}
