using System.Runtime.InteropServices;

namespace UnityEngine.SignInWithApple
{
    public enum UserCredentialState
    {
        Revoked,
        Authorized,
        NotFound
    }

    public enum UserDetectionStatus
    {
        LikelyReal,
        Unknown,
        Unsupported
    }

    /// <summary>
    /// Sequential layout keeps the fields in declared order for marshalling to native code.
    /// Reordering, adding or removing fields breaks that layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UserInfo
    {
        // see https://developer.apple.com/documentation/authenticationservices/asauthorizationappleidprovider/user
        public string userId;
        //The user’s email address. The first time a user signs in with your app, this property contains the user’s actual email address or proxy email address.
        public string email;

        // The user’s name. The first time a user signs in with your app, the system gives you the option to share the user’s real name. During subsequent requests, this property contains only the user’s given and family names.
        public string displayName;

        //https://developer.apple.com/documentation/authenticationservices/asauthorizationappleidcredential/1412589-identitytoken
        // A JSON web token (JWT) containing the user’s information.
        public string idToken;

        //This value is an empty string unless an error occurs, such as when an authorization request has been denied by the user.
        public string error;

        // A value indicating whether the user appears to be a real person; use this value to help identify fraudulent or abusive behavior.
        public UserDetectionStatus userDetectionStatus;
    }
}
