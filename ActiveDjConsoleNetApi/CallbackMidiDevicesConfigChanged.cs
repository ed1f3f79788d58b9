/*
 * Defines the handler signature that receives a configuration change kind and an integer user
 * value.
 */
namespace ActiveDjConsoleNetApi

{
    public delegate void CallbackMidiDevicesConfigChanged(enumMidiDevicesConfigChanges nChangeType,
                                                          int nUserData);
}
