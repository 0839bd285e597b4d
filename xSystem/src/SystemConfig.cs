/*
 * Holds the program's database and UI settings. The static connection strings start from built-in
 * defaults and are rebuilt from the INI file named by INI_FILE_NAME when GetServerResource runs.
 * WFSqlDelete and SYS_GetCASDbsVersion then open OLE DB connections with OLEDB_CONNECT_STRING.
 * SYS_RestoreParameter and GetBackgroundPicture read other INI sections into the instance's
 * gSysConfigParameter and the static UILanguage. Each INI string read fills a 200-space buffer
 * with a 100-character limit, then trims it and drops one final character. The two database
 * methods report failures in message boxes and return numeric codes.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using xSystem;

public class SystemConfig
{
    /// <summary>
    /// Shared by all instances; SYS_RestoreParameter sets it from the UI section's Language key.
    /// </summary>
    public static UILanguage_t UILanguage;
    public const int SMART_CARD_ID_SIZE = 16;
    public const int SMS_SUPPORTED_DBMS_MIN_VERSION = 10309;
    /// <summary>
    /// The constructor sets this to 1.
    /// </summary>
    public int SMS_SUPPORTED_PROVIDER_ID;
    public bool gLoginSuccess;
    public const string LOG_SPLIT_SYMBOL = ".::";
    /// <summary>
    /// Login session data; GetOperatorARight searches its strOprRights array.
    /// </summary>
    public SystemConfig.stLoginInfo_t gLoginInfo;
    /// <summary>
    /// GetServerResource fills loginAdvanceSetup and the Commport fallback; SYS_RestoreParameter
    /// fills the picture name, url, title and Commport.
    /// </summary>
    public SystemConfig.stSysConfigParameter_t gSysConfigParameter;
    /// <summary>
    /// Static initializers run in textual order, so these fields must stay above the two connection
    /// strings that concatenate them. GetServerResource overwrites them from the INI file.
    /// </summary>
    private static string SQL_SERVER_NAME = "localhost";
    private static string USER_ID = "<DB_USER>";
    private static string LOGIN_PASSWORD = "<DB_PASSWORD>";
    /// <summary>
    /// The initial strings below embed a literal 15 instead of this field, so it only takes effect
    /// once GetServerResource rebuilds them.
    /// </summary>
    private static string CONNECTION_TIME_OUT = "15";
    public static string DATABASE_NAME = "WFDN3";
    /// <summary>
    /// A relative path, resolved against the process's current directory.
    /// </summary>
    public static string INI_FILE_NAME = ".\\emmg.ini";
    /// <summary>
    /// Initial SQL-login string for OLE DB. GetServerResource replaces it wholesale, so code that
    /// runs before that call connects with these built-in values.
    /// </summary>
    public static string OLEDB_CONNECT_STRING = "User ID=" + USER_ID + "; Password=" + LOGIN_PASSWORD + "; Provider=SQLOLEDB;Data Source=" + SQL_SERVER_NAME + " ;Initial Catalog=" + DATABASE_NAME + ";  Connect Timeout=15;";
    public static string SQL_CONNECTION_STRING = "User ID=" + USER_ID + "; Password=" + LOGIN_PASSWORD + "; Server=" + SQL_SERVER_NAME + ";DataBase=" + DATABASE_NAME + ";  Connect Timeout=15;";

    public SystemConfig()
    {
        this.SMS_SUPPORTED_PROVIDER_ID = 1;
    }

    /// <summary>
    /// Runs whatever non-query command text it is given, not only deletes, on a new OLE DB
    /// connection. Returns 0 on success, or 1 after showing the error in a message box. The
    /// affected-row count is discarded.
    /// </summary>
    public long WFSqlDelete(string strCmd)
    {
        long result = 0L;
        OleDbConnection Connect = null;
        try
        {
            Connect = new OleDbConnection(OLEDB_CONNECT_STRING);
            Connect.Open();
            OleDbCommand Command = new OleDbCommand(strCmd, Connect);
            Command.ExecuteNonQuery();
            Connect.Close();
        }
        catch (Exception ex)
        {
            Interaction.MsgBox("数据库操作出错(WFSqlCommand时)。\r\n:" + ex.StackTrace + ":" + ex.Message, MsgBoxStyle.OkOnly, null);
            result = 1L;
            // Connect stays null when the constructor itself throws, so the close is guarded.
            if (Connect != null)
                Connect.Close();
        }
        return result;
    }

    /// <summary>
    /// Reads the SQLServer section and rebuilds both static connection strings, then reads
    /// LastStatus/LoginAdvanceSetup. Call it before any database access so the strings reflect the
    /// INI file; each key falls back to its lpDefault when missing.
    /// </summary>
    public void GetServerResource()
    {
        string lpReturnedString = Strings.Space(200);
        string securityMode;
        string lpAppName = "SQLServer";
        string lpKeyName = "DatabaseName";
        string lpDefault = "wfdn3";
        if (common.GetPrivateProfileString(ref lpAppName, ref lpKeyName, ref lpDefault, ref lpReturnedString, 100, ref SystemConfig.INI_FILE_NAME) != 0)
        {
            // Trim removes the space padding and Left drops one more final character, so a trimmed
            // buffer of six characters keeps its first five. The debug line logs only the length,
            // not the value.
            SystemConfig.DATABASE_NAME = Strings.Left(Strings.Trim(lpReturnedString), checked(Strings.Len(Strings.Trim(lpReturnedString)) - 1));
            Debug.WriteLine("DATABASE_NAME=" + Conversions.ToString(Strings.Len(Strings.Trim(lpReturnedString))));
        }
        lpReturnedString = Strings.Space(200);
        lpAppName = "SQLServer";
        lpKeyName = "Name";
        lpDefault = "localhost";
        if (common.GetPrivateProfileString(ref lpAppName, ref lpKeyName, ref lpDefault, ref lpReturnedString, 100, ref SystemConfig.INI_FILE_NAME) != 0)
        {
            SystemConfig.SQL_SERVER_NAME = Strings.Left(Strings.Trim(lpReturnedString), checked(Strings.Len(Strings.Trim(lpReturnedString)) - 1));
            Debug.WriteLine("SQL_SERVER_NAME=" + Conversions.ToString(Strings.Len(Strings.Trim(lpReturnedString))));
        }
        lpReturnedString = Strings.Space(200);
        lpAppName = "SQLServer";
        lpKeyName = "UserID";
        lpDefault = "<DB_USER>";
        if (common.GetPrivateProfileString(ref lpAppName, ref lpKeyName, ref lpDefault, ref lpReturnedString, 100, ref SystemConfig.INI_FILE_NAME) > 0)
        {
            SystemConfig.USER_ID = Strings.Left(Strings.Trim(lpReturnedString), checked(Strings.Len(Strings.Trim(lpReturnedString)) - 1));
            Debug.WriteLine("USER_ID=" + Conversions.ToString(Strings.Len(Strings.Trim(lpReturnedString))));
        }
        lpReturnedString = Strings.Space(200);
        lpAppName = "SQLServer";
        lpKeyName = "PassWord";
        lpDefault = "<DB_PASSWORD>";
        if (common.GetPrivateProfileString(ref lpAppName, ref lpKeyName, ref lpDefault, ref lpReturnedString, 100, ref SystemConfig.INI_FILE_NAME) > 0)
        {
            SystemConfig.LOGIN_PASSWORD = Strings.Left(Strings.Trim(lpReturnedString), checked(Strings.Len(Strings.Trim(lpReturnedString)) - 1));
            Debug.WriteLine("LOGIN_PASSWORD=" + Conversions.ToString(Strings.Len(Strings.Trim(lpReturnedString))));
        }
        lpReturnedString = Strings.Space(200);
        lpAppName = "SQLServer";
        lpKeyName = "ConnectTimeOut";
        lpDefault = "15";
        if (common.GetPrivateProfileString(ref lpAppName, ref lpKeyName, ref lpDefault, ref lpReturnedString, 100, ref SystemConfig.INI_FILE_NAME) > 0)
        {
            SystemConfig.CONNECTION_TIME_OUT = Strings.Left(Strings.Trim(lpReturnedString), checked(Strings.Len(Strings.Trim(lpReturnedString)) - 1));
            Debug.WriteLine("CONNECTION_TIME_OUT=" + Conversions.ToString(Strings.Len(Strings.Trim(lpReturnedString))));
        }
        // Val parses the leading number and rounding makes it whole: "30.6" becomes "31", and text
        // with no leading digits becomes "0". A value past the int range makes the checked cast
        // throw OverflowException.
        SystemConfig.CONNECTION_TIME_OUT = Conversions.ToString(checked((int)Math.Round(Conversion.Val(SystemConfig.CONNECTION_TIME_OUT))));
        // Anything outside 1..3000 falls back to 5, so "0" or "-4" yields a 5-second timeout
        // rather than the 15 default.
        if (Conversion.Val(SystemConfig.CONNECTION_TIME_OUT) <= 0.0 | Conversion.Val(SystemConfig.CONNECTION_TIME_OUT) > 3000.0)
            SystemConfig.CONNECTION_TIME_OUT = Conversions.ToString(5);
        // Both strings are rebuilt here with the SQL login and the normalized timeout; the
        // security check below may replace them.
        SystemConfig.OLEDB_CONNECT_STRING = "User ID=" + SystemConfig.USER_ID + "; Password=" + SystemConfig.LOGIN_PASSWORD + "; Provider=SQLOLEDB;Data Source=" + SystemConfig.SQL_SERVER_NAME + " ;Initial Catalog=" + SystemConfig.DATABASE_NAME + "; Connect Timeout=" + SystemConfig.CONNECTION_TIME_OUT + ";";
        SystemConfig.SQL_CONNECTION_STRING = "User ID=" + SystemConfig.USER_ID + "; Password=" + SystemConfig.LOGIN_PASSWORD + "; Server=" + SystemConfig.SQL_SERVER_NAME + ";DataBase=" + SystemConfig.DATABASE_NAME + "; Connect Timeout=" + SystemConfig.CONNECTION_TIME_OUT + ";";
        lpReturnedString = Strings.Space(200);
        securityMode = "";
        lpAppName = "SQLServer";
        lpKeyName = "SecurityMode";
        lpDefault = "SSPI";
        if (common.GetPrivateProfileString(ref lpAppName, ref lpKeyName, ref lpDefault, ref lpReturnedString, 100, ref SystemConfig.INI_FILE_NAME) != 0)
            securityMode = Strings.Left(Strings.Trim(lpReturnedString), checked(Strings.Len(Strings.Trim(lpReturnedString)) - 1));
        // CompareString with false compares case-sensitively. Only an exact "SSPI" or an empty
        // value (a read that returned 0) switches to integrated security; "sspi" or any other text
        // keeps the SQL-login strings. The integrated strings leave out the user, password and
        // timeout.
        if ((Operators.CompareString(securityMode, "SSPI", false) == 0) | (Operators.CompareString(securityMode, "", false) == 0))
        {
            SystemConfig.SQL_CONNECTION_STRING = "Server=" + SystemConfig.SQL_SERVER_NAME + ";DataBase=" + SystemConfig.DATABASE_NAME + ";Integrated Security=SSPI";
            SystemConfig.OLEDB_CONNECT_STRING = "Provider=SQLOLEDB;Data Source=" + SystemConfig.SQL_SERVER_NAME + " ;Initial Catalog=" + SystemConfig.DATABASE_NAME + ";Integrated Security=SSPI";
        }
        // securityMode is reused here to hold the LoginAdvanceSetup value.
        securityMode = "";
        lpAppName = "LastStatus";
        lpKeyName = "LoginAdvanceSetup";
        lpDefault = "1";
        if (common.GetPrivateProfileString(ref lpAppName, ref lpKeyName, ref lpDefault, ref lpReturnedString, 100, ref SystemConfig.INI_FILE_NAME) != 0)
            securityMode = Strings.Left(Strings.Trim(lpReturnedString), checked(Strings.Len(Strings.Trim(lpReturnedString)) - 1));
        // Val gives 0 for "0" or non-numeric text, so only a nonzero leading number enables
        // advanced setup. The default "1" enables it.
        if (Conversion.Val(securityMode) != 0.0)
            this.gSysConfigParameter.loginAdvanceSetup = true;
        else
            this.gSysConfigParameter.loginAdvanceSetup = false;
        // Commport is 0 until SYS_RestoreParameter reads it. This keeps port 1 as the floor when
        // that call has not run or has read a non-positive port.
        if (this.gSysConfigParameter.Commport <= 0)
            this.gSysConfigParameter.Commport = 1;
    }

    /// <summary>
    /// Runs stored procedure qrCASVersion for one subsystem and writes the version into ver.
    /// Returns 0 for exactly one row, 2 for none and 3 for several, in which case ver holds the
    /// last row's value. Returns 11 for an OleDbException and 1 for any other exception. ver stays
    /// 0 when an error comes before a row is read.
    /// </summary>
    public static long SYS_GetCASDbsVersion(ref long ver, string subMoudule)
    {
        long result = 0L;
        ver = 0L;
        OleDbConnection cnn = null;
        try
        {
            cnn = new OleDbConnection(SystemConfig.OLEDB_CONNECT_STRING);
            Debug.WriteLine("cnn.ConnectionTimeout= " + Conversions.ToString(cnn.ConnectionTimeout));
            Debug.WriteLine("cnn.ConnectionString= " + cnn.ConnectionString);
            cnn.Open();
            // OLE DB binds parameters by position through the ? marker, so the name given to
            // AddWithValue only labels it. A null subMoudule is sent as an empty string.
            OleDbCommand cmd = new OleDbCommand("EXECUTE qrCASVersion @subSystem = ?", cnn);
            cmd.Parameters.AddWithValue("@subSystem", subMoudule ?? "");
            Debug.WriteLine("cmd.CommandTimeout" + Conversions.ToString(cmd.CommandTimeout));
            OleDbDataReader rs = cmd.ExecuteReader();
            long ctr = 0;
            while (rs.Read())
            {
                // A DBNull version reads as 0.
                ver = Conversions.ToLong(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(rs["version"])), 0, RuntimeHelpers.GetObjectValue(rs["version"])));
                Debug.WriteLine("SYS_GetDbsVersion=" + Conversions.ToString(result));
                checked { ++ctr; }
            }
            if (ctr == 0L)
            {
                result = 2L;
                Interaction.MsgBox("版本记录数为0", MsgBoxStyle.OkOnly, null);
            }
            else if (ctr > 1L)
            {
                result = 3L;
                Interaction.MsgBox("版本记录数不正确..", MsgBoxStyle.OkOnly, null);
            }
            rs.Close();
        }
        catch (OleDbException ex)
        {
            // OleDbException must be caught before the general Exception handler. Provider and
            // connection errors get code 11, and the message shows the error code in both decimal
            // and hex.
            Interaction.MsgBox("不能连接到数据库服务器.\r\n     1 请检查网络连接是否正常.\r\n     2 请检查服务器的IP地址设置是否正确.\r\n\r\n\r\n\r\n---------------------------------------------------------------------------------------------------------------------------\r\n错误详细信息:\r\n源>>>   " + ex.Source + "\r\n代码>>> " + Conversions.ToString(ex.ErrorCode) + "(0x" + Conversion.Hex(ex.ErrorCode) + ")\r\n信息>>> " + ex.Message + "\r\nTRACE>> " + ex.StackTrace + "\r\n", MsgBoxStyle.OkOnly, null);
            result = 11L;
        }
        catch (Exception ex)
        {
            Interaction.MsgBox("数据库服务器出错。\r\n\r\n:" + ex.StackTrace + ":" + ex.Message, MsgBoxStyle.OkOnly, "备份时出错");
            result = 1L;
        }
        finally
        {
            // Disposing the connection closes it on every path, including after a failed Open or a
            // thrown read.
            if (cnn != null)
                cnn.Dispose();
        }
        return result;
    }

    /// <summary>
    /// Matches rightName exactly and case-sensitively against the login's rights array.
    /// Array.IndexOf throws ArgumentNullException if strOprRights was never assigned.
    /// </summary>
    public bool GetOperatorARight(string rightName)
    {
        return Array.IndexOf<string>(this.gLoginInfo.strOprRights, rightName) != -1;
    }

    /// <summary>
    /// Returns 0 and sets strFileName from LastStatus/BackGroundPicture. Returns 1 and leaves
    /// strFileName unchanged when the INI file is missing or the read returns 0.
    /// </summary>
    public int GetBackgroundPicture(ref string strFileName)
    {
        int result = 1;
        if (System.IO.File.Exists(SystemConfig.INI_FILE_NAME))
        {
            string lpReturnedString = Strings.Space(200);
            string lpAppName = "LastStatus";
            string lpKeyName = "BackGroundPicture";
            string lpDefault = ".\\bkg.jpg";
            if (common.GetPrivateProfileString(ref lpAppName, ref lpKeyName, ref lpDefault, ref lpReturnedString, 100, ref SystemConfig.INI_FILE_NAME) != 0)
            {
                strFileName = Strings.Left(Strings.Trim(lpReturnedString), checked(Strings.Len(Strings.Trim(lpReturnedString)) - 1));
                result = 0;
            }
        }
        return result;
    }

    /// <summary>
    /// Loads the picture name, URL, title, serial port and UI language from the INI file. Returns 0
    /// if any of the three string reads succeeds, else 1. When the file is missing nothing changes,
    /// including UILanguage.
    /// </summary>
    public int SYS_RestoreParameter()
    {
        int result = 1;
        if (System.IO.File.Exists(SystemConfig.INI_FILE_NAME))
        {
            string lpReturnedString = Strings.Space(200);
            string lpAppName = "LastStatus";
            string lpKeyName = "BackGroundPicture";
            string lpDefault = ".\\bkg.jpg";
            if (common.GetPrivateProfileString(ref lpAppName, ref lpKeyName, ref lpDefault, ref lpReturnedString, 100, ref SystemConfig.INI_FILE_NAME) != 0)
            {
                this.gSysConfigParameter.bkgBmpName = Strings.Left(Strings.Trim(lpReturnedString), checked(Strings.Len(Strings.Trim(lpReturnedString)) - 1));
                result = 0;
            }
            lpReturnedString = Strings.Space(200);
            lpAppName = "Version";
            lpKeyName = "URL";
            lpDefault = "http://www.vendor.example";
            if (common.GetPrivateProfileString(ref lpAppName, ref lpKeyName, ref lpDefault, ref lpReturnedString, 100, ref SystemConfig.INI_FILE_NAME) != 0)
            {
                this.gSysConfigParameter.url = Strings.Left(Strings.Trim(lpReturnedString), checked(Strings.Len(Strings.Trim(lpReturnedString)) - 1));
                result = 0;
            }
            lpReturnedString = Strings.Space(200);
            lpAppName = "Form";
            lpKeyName = "Title";
            lpDefault = "WFDN2000-3 SMS";
            if (common.GetPrivateProfileString(ref lpAppName, ref lpKeyName, ref lpDefault, ref lpReturnedString, 100, ref SystemConfig.INI_FILE_NAME) != 0)
            {
                this.gSysConfigParameter.appTitle = Strings.Left(Strings.Trim(lpReturnedString), checked(Strings.Len(Strings.Trim(lpReturnedString)) - 1));
                result = 0;
            }
            lpAppName = "RS232";
            lpKeyName = "Port";
            // The default passed is 1, returned when the key is absent.
            this.gSysConfigParameter.Commport = common.GetPrivateProfileInt(ref lpAppName, ref lpKeyName, 1, ref SystemConfig.INI_FILE_NAME);
            lpAppName = "UI";
            lpKeyName = "Language";
            int privateProfileInt = common.GetPrivateProfileInt(ref lpAppName, ref lpKeyName, 0, ref SystemConfig.INI_FILE_NAME);
            // Values of 2 and above map to ChineseSimple. Values of 0 and 1, as well as negatives,
            // are cast as they stand.
            if (privateProfileInt >= 2)
                SystemConfig.UILanguage = UILanguage_t.ChineseSimple;
            else
                SystemConfig.UILanguage = (UILanguage_t)privateProfileInt;
        }
        return result;
    }

    /// <summary>
    /// Per-login session details; strOprRights is the array GetOperatorARight searches.
    /// </summary>
    public struct stLoginInfo_t
    {
        public string name;

        public string id;

        public string password;

        public DateTime EnterTime;

        public string[] strOprRights;

        public string PCName;

        public string IPAddress;

        public short StationID;

        public string MACAddress;

        public string osName;

        public string osVersion;

        public string TransactionID;
    }

    /// <summary>
    /// Settings filled by GetServerResource and SYS_RestoreParameter; Commport stays 0 until one of
    /// them sets it.
    /// </summary>
    public struct stSysConfigParameter_t
    {
        public int Commport;

        public string url;

        public string bkgBmpName;

        public string appTitle;

        public string dbsVersion;

        public bool loginAdvanceSetup;
    }
}
