/*
 * Exposes the native engine's per-console operations to COM clients: connecting to MIDI devices,
 * building, saving and loading profiles of named items with their MIDI mappings, and driving LEDs
 * and display segments. Every method reaches the engine through m_djConsole.DJC and names the
 * console with m_djConsole.m_nId, so Init must run first or m_djConsole is null. Most methods cast
 * the native return to enumDjcErrorCodes, store it in the owner's m_nLastError and return it.
 * ClassMidiVirtualKeyboard writes the same field, so it holds whichever call ran last. String
 * getters read into a 1024-char buffer and return an empty string on any nonzero result.
 */
using System;
using System.Runtime.InteropServices;

namespace ActiveDjConsoleNetApi
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients see only the members of IClassMidiDjConsole, not
    /// an interface generated from this class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9DF9A787-FDEE-4495-BC87-027D78B900BB")]
    [ProgId("ActiveDjConsoleNetApiObj.ClassMidiDjConsole")]
    [ComVisible(true)]
    public class ClassMidiDjConsole : IClassMidiDjConsole
    {
        /// <summary>
        /// Owner that supplies the native wrapper (DJC), the console id (m_nId) and the shared
        /// last-error field; null until Init is called.
        /// </summary>
        ActiveDjConsoleNetApiObj m_djConsole;

        /// <summary>
        /// COM creation needs a public parameterless constructor; it leaves m_djConsole unset, so
        /// Init must follow before any other call.
        /// </summary>
        public ClassMidiDjConsole()
        {

        }

        /// <summary>
        /// Internal, so only code in this assembly can attach the owner; calling it again replaces
        /// the owner, and later calls use the new one's id.
        /// </summary>
        internal void Init(ActiveDjConsoleNetApiObj sender)
        {
            m_djConsole = sender;
        }

        /// <summary>
        /// The owner's m_nId goes last so the engine knows which console to bind to the given input
        /// and output device ids.
        /// </summary>
        public enumDjcErrorCodes Connect(Int16 nInputDeviceUniqueId, Int16 nOutputDeviceUniqueId)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleConnect(nInputDeviceUniqueId, nOutputDeviceUniqueId, m_djConsole.m_nId);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes Disconnect()
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleDisconnect(m_djConsole.m_nId);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Returns the native Boolean directly and leaves m_nLastError as it was; the two device
        /// ids come back through the ref arguments.
        /// </summary>
        public Boolean IsConnected(ref Int16 nInputDeviceUniqueId, ref Int16 nOutputDeviceUniqueId)
        {
            return m_djConsole.DJC.MidiDjConsoleIsConnected(m_djConsole.m_nId,
                    ref nInputDeviceUniqueId, ref nOutputDeviceUniqueId);
        }

        /// <summary>
        /// The enum is narrowed to Int16 because that is the parameter type the native call takes.
        /// </summary>
        public enumDjcErrorCodes ProfileInfoStringSet(enumProfileInfoStringType nStringType, string strInfo)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileInfoStringSet(m_djConsole.m_nId,
                    (Int16)nStringType, strInfo);

            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes ProfileReset()
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileReset(m_djConsole.m_nId);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Item type is sent as Int16; name, description and tag go through unchanged, with the
        /// name being the key that the other Profile methods take.
        /// </summary>
        public enumDjcErrorCodes ProfileItemAdd(string strItemName, enumDjConsoleItemType nItemType, string strItemDescr, string strItemTag)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemAdd(m_djConsole.m_nId,
                    strItemName, (Int16)nItemType, strItemDescr, strItemTag);

            return m_djConsole.m_nLastError;
        }
        
        /// <summary>
        /// Takes the same arguments as ProfileItemAdd; the engine picks the item to change by
        /// strItemName.
        /// </summary>
        public enumDjcErrorCodes ProfileItemModify(string strItemName, enumDjConsoleItemType nItemType, string strItemDescr, string strItemTag)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemModify(m_djConsole.m_nId,
                        strItemName, (Int16)nItemType, strItemDescr, strItemTag);

            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes ProfileItemRemove(string strItemName)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemRemove(m_djConsole.m_nId, strItemName);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Like IsConnected, it returns the native Boolean and leaves m_nLastError untouched, so a
        /// failed lookup and a missing item look the same.
        /// </summary>
        public Boolean ProfileItemExistsByName(string strItemName)
        {
            return m_djConsole.DJC.MidiDjConsoleProfileItemExistsByName(m_djConsole.m_nId, strItemName);
        }

        public enumDjcErrorCodes ProfileLedSwitch(string strItemName, Boolean bSwitchOn)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemLedSwitch(m_djConsole.m_nId, strItemName, bSwitchOn);
            return m_djConsole.m_nLastError;
        }

        
        /// <summary>
        /// bSimulated and nSimulatedDelay are passed straight through; this wrapper checks no range
        /// on the delay.
        /// </summary>
        public enumDjcErrorCodes ProfileLedBlink(string strItemName, Boolean bSimulated, Int32 nSimulatedDelay)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemLedBlink(m_djConsole.m_nId, strItemName, bSimulated, nSimulatedDelay);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes ProfileDisplayDataSet(string strItemName, Int16 nData)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemDisplayDataSet(m_djConsole.m_nId, strItemName, nData);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Passes -1 as the type argument; that value is the only difference from
        /// ProfileTypedItemCountGet, which passes a real item type.
        /// </summary>
        public enumDjcErrorCodes ProfileItemCountGet(ref Int32 nCount)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemCountGet(m_djConsole.m_nId, -1, ref nCount);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Uses -1 for the type in the same way as ProfileItemCountGet, so nIndex must lie within
        /// the count returned by that method, not by a typed count.
        /// </summary>
        public string ProfileItemNameGet(Int32 nIndex)
        {
            char[] pBuffer = new Char[1024];
            Int32 nBufferLenght = 1024;

            // nBufferLenght goes by ref and may be changed by the engine, but its returned value
            // is never read; the full array is converted below.
            Int32 nResult = m_djConsole.DJC.MidiDjConsoleProfileItemNameGet(m_djConsole.m_nId, -1, nIndex, pBuffer, ref nBufferLenght);

            // Only zero counts as success; any other value is kept as the error code, so callers
            // must check the last error to tell a failure from a real empty name.
            if (nResult == 0)
            {
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;

                // The whole 1024-char array becomes the string, including unused trailing
                // characters: the '\0' tail is dropped, then Trim removes whitespace.
                string strName = new string(pBuffer);
                strName = strName.TrimEnd('\0');
                // Example: a buffer holding " Play \0\0…" becomes " Play " after TrimEnd and
                // "Play" after Trim; leading spaces are dropped as well.
                strName = strName.Trim();
                return strName;
            }
            else
            {
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nResult;

                string strName = "";
                return strName;
            }
        }

        /// <summary>
        /// Same buffer handling as ProfileItemNameGet; the info string is chosen by strItemName and
        /// the Int16 value of nStringType.
        /// </summary>
        public string ProfileItemInfoStringGet(string strItemName, enumProfileItemInfoStringType nStringType)
        {
            char[] pBuffer = new Char[1024];
            Int32 nBufferLenght = 1024;

            Int32 nResult = m_djConsole.DJC.MidiDjConsoleProfileItemInfoStringGet(m_djConsole.m_nId,
                    strItemName, (Int16)nStringType, pBuffer, ref nBufferLenght);

            if (nResult == 0)
            {
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;

                string strName = new string(pBuffer);
                strName = strName.TrimEnd('\0');
                strName = strName.Trim();
                return strName;
            }
            else
            {
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nResult;

                string strName = "";
                return strName;
            }
        }

        /// <summary>
        /// The native call writes a plain Int32, which is then cast to the enum.
        /// </summary>
        public enumDjcErrorCodes ProfileItemTypeGet(string strItemName, ref enumDjConsoleItemType nItemType)
        {
            Int32 _nItemType_ = 0;

            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemTypeGet(m_djConsole.m_nId,
                    strItemName, ref _nItemType_);

            // This assignment runs even when the call failed, so nItemType then holds whatever is
            // in _nItemType_, which is 0 if the engine did not write it.
            nItemType = (enumDjConsoleItemType)_nItemType_;

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// The final argument true is the only difference from ProfileSaveWithoutDevice, which
        /// passes false.
        /// </summary>
        public enumDjcErrorCodes ProfileSave(string strPathame, Boolean bStoreHexValues)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileSave(m_djConsole.m_nId, 
                    strPathame, bStoreHexValues, true);

            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes ProfileSaveWithoutDevice(string strPathame, Boolean bStoreHexValues)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileSave(m_djConsole.m_nId,
                    strPathame, bStoreHexValues, false);

            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes ProfileLoad(string strPathame)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileLoad(m_djConsole.m_nId, strPathame);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Unlike ProfileItemCountGet, this passes the item type as Int16, so the count covers only
        /// items of that type.
        /// </summary>
        public enumDjcErrorCodes ProfileTypedItemCountGet(enumDjConsoleItemType nItemType, ref Int32 nCount)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileItemCountGet(m_djConsole.m_nId, (Int16)nItemType, ref nCount);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// nIndex is counted within the items of nItemType, matching ProfileTypedItemCountGet
        /// rather than the untyped count.
        /// </summary>
        public string ProfileTypedItemNameGet(enumDjConsoleItemType nItemType, Int32 nIndex)
        {
            char[] pBuffer = new Char[1024];
            Int32 nBufferLenght = 1024;

            Int32 nResult = m_djConsole.DJC.MidiDjConsoleProfileItemNameGet(m_djConsole.m_nId, (Int16)nItemType, nIndex, pBuffer, ref nBufferLenght);

            if (nResult == 0)
            {
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;

                string strName = new string(pBuffer);
                strName = strName.TrimEnd('\0');
                strName = strName.Trim();
                return strName;
            }
            else
            {
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nResult;

                string strName = "";
                return strName;
            }
        }

        /// <summary>
        /// The native return value is discarded and m_nLastError is not updated, so a caller cannot
        /// detect failure here.
        /// </summary>
        public void EnableMappedEvents(Boolean bEnable)
        {
            m_djConsole.DJC.MidiDjConsoleEnableMappedEvents(m_djConsole.m_nId, bEnable);
        }

        /// <summary>
        /// Reads a profile-wide string in the same way as the item getters: 1024-char buffer, null
        /// and whitespace trimming, empty string on error.
        /// </summary>
        public string ProfileInfoStringGet(enumProfileInfoStringType nStringType)
        {
            char[] pBuffer = new Char[1024];
            Int32 nBufferLenght = 1024;

            Int32 nResult = m_djConsole.DJC.MidiDjConsoleProfileInfoStringGet(m_djConsole.m_nId,
                    (Int16)nStringType, pBuffer, ref nBufferLenght);

            if (nResult == 0)
            {
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;

                string strName = new string(pBuffer);
                strName = strName.TrimEnd('\0');
                strName = strName.Trim();
                return strName;
            }
            else
            {
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nResult;

                string strName = "";
                return strName;
            }
        }

        /// <summary>
        /// Vendor and product ids are written by the engine through the ref arguments; on failure
        /// they may keep the caller's values.
        /// </summary>
        public enumDjcErrorCodes ProfileInfoIdentifiersGet(ref Int32 nVendorId, ref Int32 nProductId)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileInfoIdentifiersGet(
                            m_djConsole.m_nId, ref nVendorId, ref nProductId);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Reads the pressed and released command and data values plus the channel of a button
        /// item; all five ref values are set by the native call.
        /// </summary>
        public enumDjcErrorCodes ProfileButtonMidiCommandGet(string strItemName,
                ref Int16 nMidiCommandPressed, ref Int16 nMidiCommandReleased, ref Int16 nMidiChannel,
                ref Int16 nMidiDataPressed, ref Int16 nMidiDataReleased)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileButtonMidiCmdGet(m_djConsole.m_nId,
                    strItemName, ref nMidiCommandPressed, ref nMidiCommandReleased, ref nMidiChannel,
                    ref nMidiDataPressed, ref nMidiDataReleased);

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Range items carry a single command, channel and control code;
        /// ProfileDisplayMidiCommandGet reads the same three fields.
        /// </summary>
        public enumDjcErrorCodes ProfileRangeMidiCommandGet(string strItemName,
                ref Int16 nMidiCommand, ref Int16 nMidiChannel, ref Int16 nControlCode)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileRangeMidiCmdGet(
                                m_djConsole.m_nId, strItemName, ref nMidiCommand, ref nMidiChannel, ref nControlCode);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// An LED has separate command and data values for on, off and blink but shares a single
        /// channel.
        /// </summary>
        public enumDjcErrorCodes ProfileLedMidiCommandGet(string strItemName,
                ref Int16 nMidiCommandOn, ref Int16 nMidiCommandOff, ref Int16 nMidiCommandBlink,
                ref Int16 nMidiChannel, ref Int16 nMidiDataOn, ref Int16 nMidiDataOff, ref Int16 nMidiDataBlink)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileLedMidiCmdGet(m_djConsole.m_nId,
                    strItemName, ref nMidiCommandOn, ref nMidiCommandOff, ref nMidiCommandBlink,
                    ref nMidiChannel, ref nMidiDataOn, ref nMidiDataOff, ref nMidiDataBlink);

            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes ProfileDisplayMidiCommandGet(string strItemName,
                ref Int16 nMidiCommand, ref Int16 nMidiChannel, ref Int16 nControlCode)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileDisplayMidiCmdGet(
                                m_djConsole.m_nId, strItemName, ref nMidiCommand, ref nMidiChannel, ref nControlCode);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Setter counterpart of ProfileButtonMidiCommandGet, taking the same five values in the
        /// same order.
        /// </summary>
        public enumDjcErrorCodes ProfileButtonMidiCommandSet(string strItemName,
                Int16 nMidiCommandPressed, Int16 nMidiCommandReleased, Int16 nMidiChannel,
                Int16 nMidiDataPressed, Int16 nMidiDataReleased)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileButtonMidiCmdSet(
                                m_djConsole.m_nId, strItemName, nMidiCommandPressed, nMidiCommandReleased,
                                nMidiChannel, nMidiDataPressed, nMidiDataReleased);

            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes ProfileRangeMidiCommandSet(string strItemName,
                Int16 nMidiCommand, Int16 nMidiChannel, Int16 nControlCode)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileRangeMidiCmdSet(
                    m_djConsole.m_nId, strItemName, nMidiCommand, nMidiChannel, nControlCode);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Values must follow the order on, off, blink, then channel, then data for on, off and
        /// blink, the same order as the getter.
        /// </summary>
        public enumDjcErrorCodes ProfileLedMidiCommandSet(string strItemName,
                Int16 nMidiCommandOn, Int16 nMidiCommandOff, Int16 nMidiCommandBlink,
                Int16 nMidiChannel, Int16 nMidiDataOn, Int16 nMidiDataOff, Int16 nMidiDataBlink)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileLedMidiCmdSet(m_djConsole.m_nId,
                        strItemName, nMidiCommandOn, nMidiCommandOff, nMidiCommandBlink,
                        nMidiChannel, nMidiDataOn, nMidiDataOff, nMidiDataBlink);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes ProfileDisplayMidiCommandSet(string strItemName,
                Int16 nMidiCommand, Int16 nMidiChannel, Int16 nControlCode)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileDisplayMidiCmdSet(
                    m_djConsole.m_nId, strItemName, nMidiCommand, nMidiChannel, nControlCode);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Reverse lookup: finds the button whose mapping matches all five values and returns its
        /// name, or an empty string with the error recorded.
        /// </summary>
        public string ProfileButtonNameGetByMidiCommand(Int16 nMidiCommandPressed, Int16 nMidiCommandReleased,
                Int16 nMidiChannel, Int16 nMidiDataPressed, Int16 nMidiDataReleased)
        {
            char[] pBuffer = new Char[1024];
            Int32 nBufferLenght = 1024;

            Int32 nResult = m_djConsole.DJC.MidiDjConsoleProfileButtonNameGetByMidiCmd(m_djConsole.m_nId,
                        nMidiCommandPressed, nMidiCommandReleased, nMidiChannel, nMidiDataPressed, nMidiDataReleased,
                        pBuffer, ref nBufferLenght);

            if (nResult == 0)
            {
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;

                string strName = new string(pBuffer);
                strName = strName.TrimEnd('\0');
                strName = strName.Trim();
                return strName;
            }
            else
            {
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nResult;

                string strName = "";
                return strName;
            }
        }

        /// <summary>
        /// Same lookup for range items, keyed by command, channel and control code.
        /// </summary>
        public string ProfileRangeNameGetByMidiCommand(Int16 nMidiCommand, Int16 nMidiChannel, Int16 nControlCode)
        {
            char[] pBuffer = new Char[1024];
            Int32 nBufferLenght = 1024;

            Int32 nResult = m_djConsole.DJC.MidiDjConsoleProfileRangeNameGetByMidiCmd(
                    m_djConsole.m_nId, nMidiCommand, nMidiChannel, nControlCode, pBuffer, ref nBufferLenght);

            if (nResult == 0)
            {
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;

                string strName = new string(pBuffer);
                strName = strName.TrimEnd('\0');
                strName = strName.Trim();
                return strName;
            }
            else
            {
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nResult;

                string strName = "";
                return strName;
            }
        }

        /// <summary>
        /// Lookup keyed by all seven LED mapping values; the result buffer is handled as in the
        /// other name getters.
        /// </summary>
        public string ProfileLedNameGetByMidiCommand(Int16 nMidiCommandOn, Int16 nMidiCommandOff,
                Int16 nMidiCommandBlink, Int16 nMidiChannel, Int16 nMidiDataOn,
                Int16 nMidiDataOff, Int16 nMidiDataBlink)
        {
            char[] pBuffer = new Char[1024];
            Int32 nBufferLenght = 1024;

            Int32 nResult = m_djConsole.DJC.MidiDjConsoleProfileLedNameGetByMidiCmd(m_djConsole.m_nId,
                        nMidiCommandOn, nMidiCommandOff,
                         nMidiCommandBlink, nMidiChannel, nMidiDataOn,
                         nMidiDataOff, nMidiDataBlink, pBuffer, ref nBufferLenght);

            if (nResult == 0)
            {
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;

                string strName = new string(pBuffer);
                strName = strName.TrimEnd('\0');
                strName = strName.Trim();
                return strName;
            }
            else
            {
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nResult;

                string strName = "";
                return strName;
            }
        }

        public string ProfileDisplayNameGetByMidiCommand(Int16 nMidiCommand, Int16 nMidiChannel, Int16 nControlCode)
        {
            char[] pBuffer = new Char[1024];
            Int32 nBufferLenght = 1024;

            Int32 nResult = m_djConsole.DJC.MidiDjConsoleProfileDisplayNameGetByMidiCmd(
                    m_djConsole.m_nId, nMidiCommand, nMidiChannel, nControlCode, pBuffer, ref nBufferLenght);

            if (nResult == 0)
            {
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;

                string strName = new string(pBuffer);
                strName = strName.TrimEnd('\0');
                strName = strName.Trim();
                return strName;
            }
            else
            {
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nResult;

                string strName = "";
                return strName;
            }
        }

        /// <summary>
        /// The native return code is ignored and m_nLastError is left alone; false comes back both
        /// when no display is present and when the engine never sets bAvailable.
        /// </summary>
        public Boolean DisplaySegmentManagementAvailable()
        {
            bool bAvailable = false;

            m_djConsole.DJC.MidiDjConsoleDisplayIsAvailable(m_djConsole.m_nId, ref bAvailable);

            return bAvailable;
        }

        public enumDjcErrorCodes DisplaySegmentCountGet(ref Int32 nCount)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleDisplaySegmentsCountGet(
                    m_djConsole.m_nId, ref nCount);

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Returns the segment's name and also writes its MIDI channel and cell count through the
        /// ref arguments, which the native call fills directly.
        /// </summary>
        public string DisplaySegmentInfoGet(Int32 nIndex, ref Int16 nMidiChannel, ref Int32 nCells)
        {
            char[] pBuffer = new Char[1024];
            Int32 nBufferLenght = 1024;

            Int32 nResult = m_djConsole.DJC.MidiDjConsoleDisplaySegmentInfoGet(
                        m_djConsole.m_nId, nIndex, ref nMidiChannel, ref nCells, pBuffer, ref nBufferLenght);

            if (nResult == 0)
            {
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;

                string strName = new string(pBuffer);
                strName = strName.TrimEnd('\0');
                strName = strName.Trim();
                return strName;
            }
            else
            {
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nResult;

                string strName = "";
                return strName;
            }
        }

        /// <summary>
        /// nIndex selects the segment and nCell the position within it; this wrapper checks neither
        /// against the values from DisplaySegmentInfoGet.
        /// </summary>
        public enumDjcErrorCodes DisplaySegmentSymbolShow(Int32 nIndex, Int16 nSymbol, Int32 nCell)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleDisplaySegmentSymbolShow(
                    m_djConsole.m_nId, nIndex, nSymbol, nCell);

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// The caller's char array and length go through unchanged; this wrapper does not check
        /// nBufferLen against pBuffer.Length.
        /// </summary>
        public enumDjcErrorCodes DisplaySegmentStringShow(Int32 nIndex, char[] pBuffer, Int32 nBufferLen)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleDisplaySegmentStringShow(
                    m_djConsole.m_nId, nIndex, pBuffer, nBufferLen);

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Same as DisplaySegmentStringShow with an added nDelay that is passed through to the
        /// native call.
        /// </summary>
        public enumDjcErrorCodes DisplaySegmentStringScroll(Int32 nIndex, char[] pBuffer, Int32 nBufferLen, Int32 nDelay)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleDisplaySegmentStringScroll(
                    m_djConsole.m_nId, nIndex, pBuffer, nBufferLen, nDelay);

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Loads a built-in profile picked by the Int16 value of nProfile instead of a file path.
        /// </summary>
        public enumDjcErrorCodes ProfileInternalLoad(enumInternalProfiles nProfile)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileInternalLoad(
                        m_djConsole.m_nId, (Int16)nProfile);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes ProfileInternalCountGet(ref Int32 nCount)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiDjConsoleProfileInternalCountGet(
                        m_djConsole.m_nId, ref nCount);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Returns the display name of a built-in profile, using the same buffer and error handling
        /// as the other string getters.
        /// </summary>
        public string ProfileInternalNameGet(enumInternalProfiles nProfile)
        {
            char[] pBuffer = new Char[1024];
            Int32 nBufferLenght = 1024;

            Int32 nResult = m_djConsole.DJC.MidiDjConsoleProfileInternalNameGet(m_djConsole.m_nId, (Int16)nProfile, pBuffer, ref nBufferLenght);

            if (nResult == 0)
            {
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;

                string strName = new string(pBuffer);
                strName = strName.TrimEnd('\0');
                strName = strName.Trim();
                return strName;
            }
            else
            {
                m_djConsole.m_nLastError = (enumDjcErrorCodes)nResult;

                string strName = "";
                return strName;
            }
        }

    }
}
