/*
 * Defines integer-backed enums for card lookup keys, card states, card-write log kinds, issue
 * modes, login/logout, operator log kinds and database error codes.
 */
namespace xSystem
{
    /// <summary>
    /// Each member has an explicit value, so an int cast to any of these types maps by these
    /// numbers, and adding members leaves existing values unchanged.
    /// </summary>
    public enum CardFind8_t : int
    {
        CardNo = 0,
        CardID = 1,
        CardSelfNo = 2,
    }

    public enum CardStatus_t : int
    {
        Indepot = 0,
        Issumed = 1,
        Using = 2,
        Lost = 3,
        Bad = 4,
        Destory = 5,
        Fixing = 6,
        Returned = 7,
        DirectWritten = 8,
    }

    /// <summary>
    /// Here All is the highest value, 7, whereas in OperateLogType_t All is 0.
    /// </summary>
    public enum CardWriteLogType_t : int
    {
        NormalWrite = 0,
        DirectWrite = 1,
        ClearCard = 2,
        IdentifyBadCard = 3,
        IssumeCard = 4,
        OnlyWriteInstallationReservedDays = 5,
        Bind = 6,
        All = 7,
    }

    /// <summary>
    /// The four codes are consecutive values one apart, in add, delete, modify, find order.
    /// </summary>
    public enum ErrorCode_t : int
    {
        DBS_ErrorToAdd = 2063601664,
        DBS_ErrorToDelete = 2063601665,
        DBS_ErrorToModify = 2063601666,
        DBS_ErrorToFind = 2063601667,
    }

    public enum IssumeCartSubOp_t : int
    {
        ReIssumeCard = 0,
        FirstIssumeCard = 1,
    }

    public enum LogSubType_t : int
    {
        LogIn = 0,
        Logout = 1,
    }

    public enum OperateLogType_t : int
    {
        All = 0,
        LogInOut = 1,
        UserAdd = 2,
        UserModify = 3,
        UserDelete = 4,
        ProgramAdd = 5,
        ProgramModify = 6,
        ProgramDelete = 7,
        OperatorAdd = 8,
        OperatorModify = 9,
        OperatorDelete = 10,
        ProductAdd = 11,
        ProductModify = 12,
        ProductDelete = 13,
        ProductZoneDelete = 14,
        ProductModifyProgram = 15,
        CardExchangeManaul = 16,
        ZoneAdd = 17,
        ZoneModify = 18,
        ZoneDelete = 19,
        PasswordModify = 20,
        CardIssume = 21,
        ResetPassword = 22,
    }
}
