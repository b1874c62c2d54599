/*
 * Client-side store for the recharge catalogue and the queue of paid but undelivered orders. The
 * constructor fetches the goods list; each list response replaces the cached catalogue and queues
 * any UndeliveredOrders, which are then retried one per frame. A purchase goes through
 * RequestRechargeBuy to a server order and then SDK payment, after which RequestRechargeBuyResult
 * asks the server to deliver the newest queued order. Failed deliveries retry after growing delays
 * until they are dropped. A delivered good replaces its catalogue entry and raises
 * OnRechargeGoodChanged, and the Get methods filter the cached catalogue by visibility, purchase
 * limits and ad-removal state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Protobuf;
using CALLEVIK.GameTracking;

public class ShopUIDataManager
{
    /// <summary>
    /// Retry state for one order whose delivery is still pending.
    /// </summary>
    public class OnRechargeOrderData
    {
        public string orderId;
        public int FailOrderIndex { get; set; }

        private int _requestCount;
        /// <summary>
        /// Setting RequestCount picks the next delay in seconds: a count of at most 1 waits 5, up
        /// to 3 waits 60, up to 6 waits 3600, and beyond that gives -1, which makes ToRequestResult
        /// drop the order. FailOrderIndex adds 2 seconds per failure counted so far, which staggers
        /// retries; for example, RequestCount 2 with FailOrderIndex 3 gives 60 + 6 = 66.
        /// </summary>
        public int RequestCount
        {
            get { return _requestCount; }
            set
            {
                _requestCount = value;
                if (_requestCount <= 1)
                {
                    curWaitTime = 5 + FailOrderIndex * 2;
                }
                else if (_requestCount <= 3)
                {
                    curWaitTime = 60 + FailOrderIndex * 2;
                }
                else if (_requestCount <= 6)
                {
                    curWaitTime = 60 * 60 + FailOrderIndex * 2;
                }
                else
                {
                    curWaitTime = -1;
                }
            }
        }
        /// <summary>
        /// This is the number of seconds ToRequestResult waits before resending. A new order keeps
        /// 0 until RequestCount is set, so its first retry is sent with no delay, and -1 means give
        /// up.
        /// </summary>
        public float curWaitTime;

    }

    /// <summary>
    /// This counter grows by one on every failed delivery across all orders and never resets; each
    /// new value becomes the failing order's FailOrderIndex.
    /// </summary>
    int failOrderCount;//记录检测到充值成功的订单数量
    /// <summary>
    /// Queue of orders awaiting delivery; purchase, notice and delivery requests treat its last
    /// entry as the current purchase.
    /// </summary>
    public List<OnRechargeOrderData> OnRechargeOrderIdList { get; private set; }

    /// <summary>
    /// Latest catalogue from the server. It stays null until the first successful list response,
    /// and while it is null the Get methods re-request it.
    /// </summary>
    private ResRechargeList rechargeListInfo;

    /// <summary>
    /// Raised with the updated good after a successful delivery, whether or not a catalogue entry
    /// matched.
    /// </summary>
    public System.Action<RechargeGood> OnRechargeGoodChanged;
    public ShopUIDataManager(System.Action callback)
    {
        failOrderCount = 0;
        OnRechargeOrderIdList = new List<OnRechargeOrderData>();
        // Once the first list arrives, the SDK is told to handle old orders and the caller's
        // callback runs; a failed list response calls neither.
        RequestRechargeList(delegate (List<RechargeGood> goods)
        {
            JTSDKManager.Instance.SDKOldorder();
            if (callback != null)
                callback();
        });
    }
    #region 协议
    //充值请求
    public void RequestRechargeList(System.Action<List<RechargeGood>> callBack = null)
    {
        // The request carries no body, and ResponseRechargeList handles the reply.
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)711, null, delegate (ResponseMessage msg)
        {
            ResponseRechargeList(msg, callBack);
        });
    }

    private void ResponseRechargeList(ResponseMessage msg, Action<List<RechargeGood>> callBack)
    {
        if (msg.status == 0)
        {
            rechargeListInfo = null;
            ResRechargeList data = ResRechargeList.Descriptor.Parser.ParseFrom(msg.data) as ResRechargeList;
            rechargeListInfo = data;
            DebugUtil.LogError(GetType() + "/ResponseRechargeList()  商品列表数据：" + rechargeListInfo.Goods.Count);
            CheckUndeliveredOrder(data);
            if (callBack != null)
            {
                // The callback receives the filtered GetRechargeList result, not the raw Goods.
                callBack(GetRechargeList());
            }
        }
        else
        {
            DebugUtil.LogError(GetType() + "/ResponseRechargeList() 请求商品列表数据出错：" + msg.status);
        }
    }

    /// <summary>
    /// Adds each server-reported undelivered order that is not already queued, then starts retries
    /// for the whole queue, including orders queued earlier.
    /// </summary>
    private void CheckUndeliveredOrder(ResRechargeList rechargeList)
    {
        for (int i = 0; i < rechargeList.UndeliveredOrders.Count; i++)
        {
            string orderId = rechargeList.UndeliveredOrders[i];
            if (!HaveOrder(orderId))
            {
                OnRechargeOrderIdList.Add(new OnRechargeOrderData() { orderId = orderId });
            }
        }
        DebugUtil.LogError(GetType() + "/CheckUndeliveredOrder()  积攒未发货订单，需发货总数：" + OnRechargeOrderIdList.Count);
        // The coroutine runs on JTSDKManager's instance because this class is not a MonoBehaviour.
        JTSDKManager.Instance.StartCoroutine(SendOrder());
    }

    IEnumerator SendOrder()
    {
        // One retry coroutine starts per queued order, with a wait until end of frame between them
        // so the requests are spread over frames.
        for (int i = 0; i < OnRechargeOrderIdList.Count; i++)
        {
            string orderId = OnRechargeOrderIdList[i].orderId;
            // A fresh order has curWaitTime 0, so its delivery request goes out with no delay.
            RepeatRequestBuyResult(JTSDKManager.Instance, GetOrderData(orderId));
            yield return new WaitForEndOfFrame();
        }
    }

    private bool HaveOrder(string orderId)
    {
        // Every Add is preceded by this check, which keeps orderId values unique in the queue.
        for (int i = 0; i < OnRechargeOrderIdList.Count; i++)
        {
            if (orderId == OnRechargeOrderIdList[i].orderId)
            {
                return true;
            }
        }
        return false;
    }

    private void RemoveOrder(string orderId)
    {
        // Because adds check HaveOrder, at most one entry matches.
        for (int i = 0; i < OnRechargeOrderIdList.Count; i++)
        {
            if (orderId == OnRechargeOrderIdList[i].orderId)
            {
                OnRechargeOrderIdList.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Records one more failed delivery for the order and returns it with its new curWaitTime, or
    /// returns null if the order is no longer queued. For example, the first failure overall on a
    /// fresh order sets FailOrderIndex 1 and RequestCount 1, giving a wait of 5 + 2 = 7 seconds.
    /// </summary>
    private OnRechargeOrderData SetOrderRequsetCount(string orderId)
    {
        OnRechargeOrderData orderData = GetOrderData(orderId);
        if (orderData != null)
        {
            failOrderCount++;
            // FailOrderIndex must be set before RequestCount, because the RequestCount setter
            // reads it to compute curWaitTime.
            orderData.FailOrderIndex = failOrderCount;
            orderData.RequestCount++;
        }
        return orderData;
    }

    private OnRechargeOrderData GetOrderData(string orderId)
    {
        for (int i = 0; i < OnRechargeOrderIdList.Count; i++)
        {
            if (orderId == OnRechargeOrderIdList[i].orderId)
            {
                return OnRechargeOrderIdList[i];
            }
        }
        return null;
    }

    public bool HadOnRechargeOrderData()
    {
      
        // Returns true when at least one order is still waiting for delivery.
        return OnRechargeOrderIdList != null && OnRechargeOrderIdList.Count > 0;
    }


    //充值请求
    public void RequestRechargeBuy(int itemSn, System.Action<ResRechargeBuy> callBack = null)
    {
        DebugUtil.LogError(GetType() + "/RequestRechargeBuy()  请求购买,sn：" + itemSn);
        // While the SDK is mid-payment, no new order is created and the caller gets null at once.
        if (JTSDKManager.Instance.isPaying)
        {
            DebugUtil.LogError(GetType() + "/RequestRechargeBuy()  当前正在向sdk请求订单，不可继续购买");
            if (callBack != null)
            {
                callBack(null);
            }
            return;
        }
        ReqRechargeBuy reqData = new ReqRechargeBuy() { ItemSn = itemSn, Platform = "apple", Chanel = "" };
        // The reply goes to ResponseRechargeBuy with the same callback.
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)713, reqData, delegate (ResponseMessage msg)
        {
            ResponseRechargeBuy(msg, callBack);
        });
    }

    private void ResponseRechargeBuy(ResponseMessage msg, System.Action<ResRechargeBuy> callBack)
    {
        // On success, the SDK is flagged as paying on mobile platforms, the new order is queued,
        // it is handed to the SDK for payment and it is recorded for tracking. Status 11 and any
        // other error give the callback null.
        var data = ResRechargeBuy.Descriptor.Parser.ParseFrom(msg.data) as ResRechargeBuy;
        if (data == null)
        {
            Debug.LogError(GetType() + "/ResponseRechargeBuy() =============rechargeBuy数据为空，请检查");
            if (callBack != null)
            {
                callBack(null);
            }
            return;
        }
        if (msg.status == 0)
        {
            DebugUtil.LogError(GetType() + "/ResponseRechargeBuy() 购买成功，服务器返回订单消息，sn：" + data.ItemSn + "  OrderId：" + data.OrderId);
            // isPaying is set only on iOS and Android, so other platforms never block repeated
            // buys through it.
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                JTSDKManager.Instance.isPaying = true;
            }
            // The order is queued before payment starts; later notice and delivery requests read
            // the last entry of the queue.
            if (!HaveOrder(data.OrderId))
            {
                OnRechargeOrderIdList.Add(new OnRechargeOrderData() { orderId = data.OrderId });
            }
            JTSDKManager.Instance.ToPay(data.OrderId, data.ExtraParam);
            CALLEVIK.GameTracking.JTAdTrackingSDKManager.SetOrder(AquariumMainGame.Instance.UUId,data.OrderId, data.ExtraParam.Amount, "CNY", "apple");
            if (callBack != null)
            {
                callBack(data);
            }
        }
        else if (msg.status == 11)
        {
            DebugUtil.LogError(GetType() + "/ResponseRechargeBuy() 订单锁定中---playerData----Sn：");
            if (callBack != null)
            {
                callBack(null);
                return;
            }
        }
        else
        {
            DebugUtil.LogError(GetType() + "/ResponseRechargeBuy() 请求充值失败：" + msg.status);
            if (callBack != null)
            {
                callBack(null);
            }
        }
    }

    /// <summary>
    /// Sends the SDK payment data for the newest queued order to the server; mono is passed on to
    /// run any delivery retries. The queue must not be empty, since the order id is read from its
    /// last entry.
    /// </summary>
    public void RequestRechargeBuyNotice(MonoBehaviour mono,string payData = "", System.Action<ResRechargeBuyNotice> callBack = null)
    {
        ReqRechargeBuyNotice reqData = new ReqRechargeBuyNotice()
        {
            Platform = "apple",
            Channel = "",
            OrderId = OnRechargeOrderIdList[OnRechargeOrderIdList.Count - 1].orderId,
            PayData = payData
        };
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)717, reqData, delegate (ResponseMessage msg)
        {
            ResponseRechargeBuyNotice(mono, msg, callBack);
        });
    }

    private void ResponseRechargeBuyNotice(MonoBehaviour mono, ResponseMessage msg, System.Action<ResRechargeBuyNotice> callBack)
    {
        if (msg.status == 0)
        {
            var data = ResRechargeBuyNotice.Descriptor.Parser.ParseFrom(msg.data) as ResRechargeBuyNotice;
            // On Success, the server is asked to deliver and the callback runs; otherwise the
            // order is dropped from the queue and the callback is not called.
            if (data.Success)
            {
                DebugUtil.LogError(GetType() + "/ResponseRechargeBuyNotice() 客户端检测到支付成功，要求服务器发货，发货成功， OrderId：" + data.OrderId);
                // RequestRechargeBuyResult reads the last queued order, not data.OrderId.
                RequestRechargeBuyResult(mono);
                if (callBack != null)
                {
                    callBack(data);
                }
            }
            else
            {
                RemoveOrder(data.OrderId);
            }
        }
        else
        {
            DebugUtil.LogError(GetType() + "/ResponseRechargeBuyNotice() 请求检查支付状态并发货 失败：" + msg.status);
        }
    }

    /// <summary>
    /// sdk支付完成了，要求游戏服务器发货
    /// </summary>
    /// <param name="mono"></param>
    public void RequestRechargeBuyResult(MonoBehaviour mono)
    {
        // With an empty queue there is no order to deliver, so nothing is sent.
        if (OnRechargeOrderIdList.Count <= 0)
        {
            Debug.LogError("当前充值列表为空，不可请求发货");
            return;
        }
        ReqRechargeBuyResult reqData = new ReqRechargeBuyResult()
        {
            OrderId = OnRechargeOrderIdList[OnRechargeOrderIdList.Count - 1].orderId
        };
        // ResponseRechargeBuySuccess handles the reply; it also handles the retries sent by
        // ToRequestResult.
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)715, reqData, delegate (ResponseMessage msg)
        {
            ResponseRechargeBuySuccess(msg, mono);
        });
    }

    /// <summary>
    /// Handles both first and retried delivery replies. When a Good is present, the prizes are
    /// added, the order leaves the queue, the catalogue entry is replaced and analytics events are
    /// sent. When there is no Good, the failure is counted and a delayed retry is scheduled.
    /// </summary>
    private void ResponseRechargeBuySuccess(ResponseMessage msg, MonoBehaviour mono)
    {
        if (msg.status == 0)
        {
            var data = ResRechargeBuyResult.Descriptor.Parser.ParseFrom(msg.data) as ResRechargeBuyResult;
            // A reply for an order already removed is ignored, so a late duplicate reply cannot
            // grant prizes twice.
            if (GetOrderData(data.OrderId) == null)
            {
                DebugUtil.LogError(GetType() + "/ResponseRechargeBuySuccess()  sdk回调请求发货  订单已被移除，无需再次处理");
                return;
            }
            if (data.Good != null)
            {
                DebugUtil.LogError(GetType() + "/ResponseRechargeBuySuccess()  sdk回调请求发货，发货成功，sn：" + data.ItemSn + "  OrderId：" + data.OrderId);
                for (int i = 0; i < data.Prizes.Count; i++)
                {
                    AquariumMainGame.Instance.AddCurrency(data.Prizes[i]);
                }
                // The order is removed before ChangeGoodVOData raises OnRechargeGoodChanged, so
                // listeners see the queue without this order.
                RemoveOrder(data.OrderId);
                ChangeGoodVOData(data.Good);
                // Goods with ProductCategory 3 skip the purchase-count analytics event.
                if (data.Good.ProductCategory != 3)
                  TalkingDataGameAnalyticsSDK.RechargeBuyCount(data.Good.Name);
                // Payment tracking runs only when the SDK holds a current product order.
                if (JTSDKManager.Instance.curProductOrder != null)
                {
                    DebugUtil.Log(GetType() + "/PaySuccessCallBack()/ 支付成功，金额：" + JTSDKManager.Instance.curProductOrder.Amount);
                    JTAdTrackingSDKManager.OnPay(AquariumMainGame.Instance.UUId, JTSDKManager.Instance.curProductOrder.GameOrderId, JTSDKManager.Instance.curProductOrder.Amount, "CNY", "apple");
                    TalkingDataGameAnalyticsSDK.OnChargeSuccess(JTSDKManager.Instance.curProductOrder.GameOrderId);
                }
            }
            else
            {
                DebugUtil.LogError(GetType() + "/ResponseRechargeBuySuccess()  请求检查支付状态并发货 失败   OrderId：" + data.OrderId);
                // Raising RequestCount picks the next delay; a null result, meaning the order is
                // gone, makes RepeatRequestBuyResult only log.
                OnRechargeOrderData orderData = SetOrderRequsetCount(data.OrderId);
                RepeatRequestBuyResult(mono, orderData);
            }
        }
        else
        {
            // A non-zero status schedules no retry, and the order stays queued until a later list
            // response retries the queue.
            DebugUtil.LogError(GetType() + "/ResponseRechargeBuySuccess()  请求检查支付状态并发货 失败：" + msg.status);
        }
    }

    /// <summary>
    /// Schedules ToRequestResult on the given MonoBehaviour; the coroutine stops if that object is
    /// destroyed or deactivated.
    /// </summary>
    private void RepeatRequestBuyResult(MonoBehaviour mono, OnRechargeOrderData orderData)
    {
        if (orderData == null)
        {
            DebugUtil.LogError(GetType() + "/RepeatRequestBuyResult()  持续请求发货，订单数据为空");
            return;
        }
        IEnumerator numerator = ToRequestResult(mono, orderData);
        mono.StartCoroutine(numerator);
    }

    /// <summary>
    /// Drops the newest queued order; the queue must not be empty.
    /// </summary>
    public void RemoveTheCurRechargeBuyOrder()
    {
        OnRechargeOrderIdList.RemoveAt(OnRechargeOrderIdList.Count - 1);
    }

    /// <summary>
    /// Waits curWaitTime seconds, then resends the delivery request for this order. A wait of -1
    /// removes the order instead, which ends retries after the seventh failure, since the delays
    /// run 5, 60, 60, 3600, 3600, 3600 seconds and then stop.
    /// </summary>
    private IEnumerator ToRequestResult(MonoBehaviour mono, OnRechargeOrderData orderData)
    {
        // The id is captured now; if the order is removed during the wait, the reply handler
        // ignores the reply.
        string orderId = orderData.orderId;
        if (orderData.curWaitTime == -1)
        {
            RemoveOrder(orderId);
            yield break;
        }
        yield return new WaitForSeconds(orderData.curWaitTime);
        ReqRechargeBuyResult reqData = new ReqRechargeBuyResult()
        {
            OrderId = orderId
        };
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)715, reqData, delegate (ResponseMessage msg)
        {
            ResponseRechargeBuySuccess(msg, mono);
        });
    }
    #endregion




    //更新请求，增加VO数据
    private void ChangeGoodVOData(RechargeGood rechargeBuyResult)
    {
        // Every catalogue entry with the same RechargeGoodSn is replaced, so later Get calls see
        // the updated BuyTimes, and then listeners are notified.
        for (int i = 0; i < rechargeListInfo.Goods.Count; i++)
        {
            if (rechargeListInfo.Goods[i].RechargeGoodSn == rechargeBuyResult.RechargeGoodSn)
            {
                rechargeListInfo.Goods[i] = rechargeBuyResult;
            }
        }
        if (OnRechargeGoodChanged != null)
            OnRechargeGoodChanged(rechargeBuyResult);
    }


    /// <summary>
    ///获取某种类型的充值列表
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    private List<RechargeGood> GetRechargeListByType(int type)
    {
        // A null catalogue triggers a new list request and returns null, so callers must treat
        // null as not loaded yet.
        if (rechargeListInfo == null)
        {
            DebugUtil.LogError(GetType() + "/GetRechargeListByType() rechargeListInfo数据为空，重新请求商城数据");
            RequestRechargeList();
            return null;
        }
        List<RechargeGood> retValue = new List<RechargeGood>();
        foreach (var rechargeGood in rechargeListInfo.Goods)
        {
            // Visible goods of one ProductCategory are kept regardless of purchase limits.
            if (rechargeGood.Visibility && rechargeGood.ProductCategory == (int)type)
            {
                retValue.Add(rechargeGood);
            }
        }
        return retValue;
    }
    /// <summary>
    /// 若已经没有可处理的广告充值项目，则强制不显示
    /// </summary>
    /// <param name="rechargeList"></param>
    void ManageAdGoods(List<RechargeGood> rechargeList)
    {
        // The loop walks backwards so removing an item doesn't skip the next one; every category-1
        // good is removed once any category-1 good is sold out.
        for (int i = rechargeList.Count - 1; i >= 0; i--)
        {
            var itemData = rechargeList[i];
            if (itemData.ProductCategory == 1 && CloseAllAdItemHadSoldOut())
            {
                rechargeList.Remove(itemData);
            }
        }
    }
    /// <summary>
    /// 兑换卷充值项是否可购买
    /// </summary>
    /// <returns></returns>
    bool CanBuyCloseAllAdItem()
    {
        // Looks for any category-1 good other than RechargeGoodSn 100 with BuyTimes below MaxBuy;
        // an unloaded catalogue counts as not buyable.
        var listByType = GetRechargeListByType(1);
        if (listByType == null)
        {
            return false;
        }
        bool canBuy = false;
        foreach (var item in listByType)
        {
            if (item.RechargeGoodSn != 100 && item.BuyTimes < item.MaxBuy)
            {
                canBuy = true;
                break;
            }
        }
        return canBuy;
    }
    /// <summary>
    /// 兑换卷充值项是否已经卖光
    /// </summary>
    /// <returns></returns>
    bool CloseAllAdItemHadSoldOut()
    {
        // Returns true if any category-1 good has reached a positive MaxBuy and is not
        // Recoverable; for example, MaxBuy 1 with BuyTimes 1 is sold out, while a MaxBuy of -1
        // never counts. An unloaded catalogue gives false.
        var listByType = GetRechargeListByType(1);
        if (listByType == null)
        {
            return false;
        }
        bool hadSoldOut = false;
        foreach (var item in listByType)
        {
            if (item.BuyTimes >= item.MaxBuy && item.MaxBuy > 0 && !item.Recoverable)
            {
                hadSoldOut = true;
            }
        }
        return hadSoldOut;
    }

    /// <summary>
    /// 获取没有售完的
    /// </summary>
    /// <returns></returns>
    public List<RechargeGood> GetRechargeList()
    {
        if (rechargeListInfo == null)
        {
            DebugUtil.LogError(GetType() + "/GetRechargeList() rechargeListInfo数据为空，重新请求商城数据");
            RequestRechargeList();
            return null;
        }
        List<RechargeGood> rechargeList = new List<RechargeGood>();
        foreach (var rechargeGood in rechargeListInfo.Goods)
        {
            if (rechargeGood.Visibility)
            {
                // Keeps visible goods that are unlimited (MaxBuy -1), still below MaxBuy, or
                // Recoverable; for example, MaxBuy 3 with BuyTimes 3 is dropped unless it is
                // Recoverable.
                if (rechargeGood.MaxBuy == -1 || rechargeGood.BuyTimes < rechargeGood.MaxBuy || rechargeGood.Recoverable)
                {
                    rechargeList.Add(rechargeGood);
                }
            }
        }
        // Afterwards, all category-1 goods are hidden once any of them is sold out.
        ManageAdGoods(rechargeList);
        return rechargeList;
    }

    /// <summary>
    /// 通过类型获取商品列表
    /// </summary>
    /// <param name="page"></param>
    /// <returns></returns>
    public List<RechargeGood> GetRechargeListByPag(int page)
    {
        if (rechargeListInfo == null)
        {
            DebugUtil.LogError(GetType() + "/GetRechargeListByType() rechargeListInfo数据为空，重新请求商城数据");
            RequestRechargeList();
            return null;
        }
        List<RechargeGood> retValue = new List<RechargeGood>();
        foreach (var rechargeGood in rechargeListInfo.Goods)
        {
            // Applies the same filtering as GetRechargeList, limited to one TabGroup.
            if (rechargeGood.Visibility && rechargeGood.TabGroup == page)
            {
                if (rechargeGood.MaxBuy == -1 || rechargeGood.Recoverable)
                {
                    retValue.Add(rechargeGood);
                }
                else if (rechargeGood.BuyTimes < rechargeGood.MaxBuy)
                {
                    retValue.Add(rechargeGood);
                }
            }
        }
        ManageAdGoods(retValue);
        return retValue;
    }

    public RechargeGood GetRechargeGood(int id)
    {
        // Only the filtered list is searched, so a hidden or sold-out good returns null even when
        // the catalogue is loaded.
        List<RechargeGood> list = GetRechargeList();
        if (list == null)
        {
            DebugUtil.LogError(GetType() + "/GetRechargeGood() rechargeListInfo数据为空，重新请求商城数据");
            RequestRechargeList();
            return null;
        }
        foreach (var item in list)
        {
            if (item.RechargeGoodSn == id)
            {
                return item;
            }
        }
        return null;
    }

    public bool AdFree()
    {
        // Ads are off if good 100 or 101 has reached its limit, which HadRemovedTheAd also reports
        // once any category-1 good is sold out.
        if (HadRemovedTheAd(100)
            || HadRemovedTheAd(101))
        {
            return true;
        }
        // Otherwise, a positive AdTicket count answers true and sends RequestAdTicketChange on
        // every such call.
        if (AquariumMainGame.Instance.AdTicket > 0)
        {
            AquariumMainGame.Instance.RequestAdTicketChange(null);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 获取目标物品是否已经购买
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool HadRemovedTheAd(int id)
    {
        // An unloaded catalogue answers false and is re-requested.
        if (rechargeListInfo == null)
        {
            DebugUtil.LogError(GetType() + "/HadRemovedTheAd() rechargeListInfo数据为空，重新请求商城数据");
            RequestRechargeList();
            return false;
        }
        // A sold-out category-1 good counts as removed ads for every id.
        if (CloseAllAdItemHadSoldOut())
        {
            return true;
        }
        for (int i = 0; i < rechargeListInfo.Goods.Count; i++)
        {
            var rechargeGood = rechargeListInfo.Goods[i];
            // Otherwise, the given good must have a positive MaxBuy with BuyTimes at or above it;
            // for example, MaxBuy 1 with BuyTimes 1 gives true.
            if (rechargeGood.RechargeGoodSn == id && rechargeGood.BuyTimes >= rechargeGood.MaxBuy && rechargeGood.MaxBuy > 0)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 广告项目是否已经卖光
    /// </summary>
    /// <returns></returns>
    public bool AllAdGoodsSoldOut()
    {
        // Returns true when a category-1 good is sold out or none other than good 100 can still be
        // bought. An unloaded catalogue also yields true, because CanBuyCloseAllAdItem then
        // returns false.
        if (CloseAllAdItemHadSoldOut())
        {
            return true;
        }
        if (!CanBuyCloseAllAdItem())
        {
            return true;
        }
        return false;
    }


}
