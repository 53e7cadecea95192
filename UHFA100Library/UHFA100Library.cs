/*
 * Declares the callback signatures for the library's events, along with the enums they carry:
 * parameter, status, read start/stop and button events. Each handler receives one value naming
 * what occurred.
 */
using System;
using System.Windows.Forms;


namespace UHFA100Library
{
    // 파라메터 이벤트 관련 delegate & enum
    #region ParameterEvent Delegate
    public delegate void ParameterDelegate(A100Parameter parameterType);
    #endregion
    #region StatusEvent Delegate & enum
    public delegate void StatusDelegate(A100StatusParameter parameterType);
    public enum A100StatusParameter { BatteryWarning, InitLoadingEnd };
    #endregion
    #region ReadEvent Delegate & enum
    public delegate void ReadDelegate(ReadEvent readEvent);
    public enum ReadEvent { START, STOP };
    #endregion

    #region DataEvent Delegate 
    /// <summary>
    /// Unlike the other delegates, this one passes a plain string instead of an enum value.
    /// </summary>
    public delegate void DataDelegate(string data);
    #endregion

    #region ButtonEvent Delegate & enum
    public delegate void ButtonDelegate(ButtonEvent buttonType);
    public enum ButtonEvent { READSTART, READSTOP, TAGLISTCLEAR, FN, SEARCH_LIST_CLEAR };
    #endregion

}
