// Stand-in for the Sign in with Apple plug-in's UnityEngine.SignInWithApple.CallbackArgs: the result of a login or credential check.
namespace UnityEngine.SignInWithApple
{
    public class CallbackArgs
    {
        public UserCredentialState credentialState;
        public UserInfo userInfo;
    }
}
