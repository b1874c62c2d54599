// Stand-in for the Sign in with Apple plug-in's SignInWithApple component: there is no Apple account here, so a login answers with no user.
namespace UnityEngine.SignInWithApple
{
    public class SignInWithApple : MonoBehaviour
    {
        public class CallbackArgs : global::UnityEngine.SignInWithApple.CallbackArgs
        {
        }

        public delegate void Callback(CallbackArgs args);

        public void Login(Callback callback)
        {
            callback?.Invoke(new CallbackArgs { credentialState = UserCredentialState.NotFound });
        }
    }
}
