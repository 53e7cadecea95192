/*
 * Gives each device parameter kind its own enum value. ParameterDelegate takes one of these
 * values, so a handler can tell which parameter an event concerns.
 */
using System;

namespace UHFA100Library
{
    #region Enum (Types)
    /// <summary>
    /// Values are numbered from zero in declaration order, so inserting a member renumbers every
    /// later one.
    /// </summary>
    public enum A100Parameter
    {
        ContinuousMode,
        InventoryMode,
        TagReportMode,
        BuzzerVolume,
        ChargingStatus,
        BatteryStatus,
        RFPower,
        FindStepUnit,
        FindThreshold,
        Version,
        TagCount,
        PowerOff,
        LCDControlMode,
        InventoryTimeout,
        DeviceName,
        ModelNumber,
        PowerDown,
        InventoryStatus, 
        A100Mode,
        BarcodeType,
        SerialNumber,
        CustomerCode,
        FlashLock,
        MenuEnable,
        WritePower,
        Flag,
        Language,
        EPC_bit_length,
        Max_tag_max_count,
        Session,
        ReadSpeed,
    };

    #endregion
}
