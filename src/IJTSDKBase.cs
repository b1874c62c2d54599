/*
 * Platform SDK contract covering init, login, logout, payment, sharing, account binding and device
 * data. Most requests are paired with callbacks that take a string for their success, error or
 * cancel result. InitCallBack also returns a bool, and GetSDKInitSuccess reports whether init has
 * succeeded.
 */
using Protobuf;

public interface IJTSDKBase
{
    void Init();
    bool InitCallBack(string hadInit);
     void SDKLogin();
    void SDKLoginSuccessCallBack(string json);
    void SDKLoginErrorCallBack(string error);
    void SDKLogout();
    void SDKOldorder();
    void SDKLogoutSuccessCallBack (string str);
    void SDKLogoutErrorCallBack(string error);

    void GameLogout();

    void ToPay(string orderId, OrderParam productOrder);
    void PaySuccessCallBack(string json);
    void PayFailedCallBack(string error);
    void PayCancelCallBack(string noParam);
    void PayPurchaseCallBack(string payIds);

     void StartDebug(bool open);


     void ShareUrl(string title, string desc, string url);

    void PlayerBind(System.Action callback);

    bool GetSDKInitSuccess();
    string GetPhonePlatform();

    /// <summary>
    /// Limited to reference types; the argument's type decides the type that is returned.
    /// </summary>
    T GetDeviceData<T>(T data) where T : class;
}
