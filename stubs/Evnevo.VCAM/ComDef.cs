// Stand-in for Evnevo.VCAM (stubs/Evnevo.VCAM, see KCAccess.cs): result codes, account and
// status values of the evidence service. Values the callers do not fix are this stand-in's own.
namespace Evnevo.VCAM.ComDef
{
    /// <summary>
    /// Result of a service call.
    /// </summary>
    public enum KCAMErrCode
    {
        SUCCESS = 0,
        KC_OK = SUCCESS,
        ERROR_WHILE_COMM = 10001,           // the service cannot be reached
        KCVS_E_AUTHENTICATE = 20001,        // account or token refused
        KCVS_E_NOT_AUTHENTICATED = 20002,   // request without a valid session token
        KCVS_E_SHOHYO_NOT_EXIST = 20073,    // no evidence for the request
    }

    /// <summary>
    /// Log-in account: office code, user and password, or a JWT token.
    /// </summary>
    public struct KCAccountProperty
    {
        public int KaikeiJimushoCode;
        public string UserId;
        public string Password;
        public string JwtToken;
    }

    /// <summary>
    /// What the signed-in user may do.
    /// </summary>
    public enum UserClassification
    {
        PROHIBITION = 0,
        GENERAL = 1,
    }
}

namespace Evnevo.VCAM.Enum
{
    /// <summary>
    /// Kind of an evidence file: an image (1); attachments have other kinds.
    /// </summary>
    public enum E_EVIDENCE_KIND
    {
        IMAGE = 1,
    }

    /// <summary>
    /// Edited means the evidence is already linked to a journal on the service.
    /// </summary>
    public enum E_EDIT_STATUS
    {
        NOT_EDITED = 0,
        EDITED = 1,
    }

    /// <summary>
    /// Image status kept beside the link states (0 to 2) of an evidence row.
    /// </summary>
    public enum E_IMAGE_STATUS
    {
        NULL = -1,
        VIEWR = 2,
        UPLOADED = 3,
        DEL = 9,
    }
}
