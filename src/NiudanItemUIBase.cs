/*
 * Serves as the base for lottery widgets. On Awake it requests the turntable for LotteryType with
 * message 759, and it asks again whenever the game raises onLotteryListChange; the parsed reply is
 * cached in table. RequestLotteryDraw sends the cached token and type with message 721. The reply
 * puts each prize into the bag or the currencies, refreshes the lottery list and reports the first
 * prize to the caller.
 */
using DG.Tweening;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

public class NiudanItemUIBase : MonoBehaviour
{
    protected ResLotteryTurntable table;

    /// <summary>
    /// This must be set before Awake, for example in the inspector, because Awake sends it right
    /// away.
    /// </summary>
    public int LotteryType;

    private void Awake()
    {
        RequestLotteryTurntable();

        AquariumMainGame.Instance.onLotteryListChange += RequestLotteryTurntable;
    }

    /// <summary>
    /// 请求扭蛋信息
    /// </summary>
    protected void RequestLotteryTurntable()
    {
        ReqLotteryTurntable req = new ReqLotteryTurntable()
        {
            TypeId = LotteryType,
            StageId = -1
        };
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer(759, req, (msg) =>
        {
            ResponseLotteryTurntable(msg);
        });
    }

    private void ResponseLotteryTurntable(ResponseMessage msg)
    {
        if (msg.status == 0)
        {
            // A failed reply keeps the previously cached table.
            table = (ResLotteryTurntable.Descriptor.Parser.ParseFrom(msg.data) as ResLotteryTurntable);
        }
    }

    /// <summary>
    /// 请求抽奖
    /// </summary>
    protected void RequestLotteryDraw(System.Action<int, bool> callback)
    {
        // Before any turntable has arrived, nothing is sent and the callback is never called.
        if (null == table) return;
        ReqLotteryDraw req = new ReqLotteryDraw()
        {
            TurntableToken = table.Token,
            TypeId = table.TypeId
        };
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer(721, req, (msg) =>
        {
            ResponseLotteryDraw(msg, callback);
        });
    }

    private void ResponseLotteryDraw(ResponseMessage msg, System.Action<int, bool> callback)
    {
        // The window manager's Open is called before the status check, so it runs even when the
        // draw fails.
        UIWindowManager.Instance.Open();
        if (msg.status == 0)
        {
            Time.timeScale = 1f;
            ResLotteryDraw draw = (ResLotteryDraw.Descriptor.Parser.ParseFrom(msg.data) as ResLotteryDraw);
            for (int i = 0; i < draw.Prizes.Count; i++)
            {
                // Type 2 prizes go to bag slot 0 and type 3 to bag slot 1; every other type is
                // added as currency.
                if (draw.Prizes[i].Type == 2)
                {
                    AquariumMainGame.Instance.GameBaginfo.AddBagItem(0, draw.Prizes[i].UniqueId, new RandomDrop() { sn = draw.Prizes[i].Currency, value = draw.Prizes[i].Amount });
                }
                else if (draw.Prizes[i].Type == 3)
                {
                    AquariumMainGame.Instance.GameBaginfo.AddBagItem(1, draw.Prizes[i].UniqueId, new RandomDrop() { sn = draw.Prizes[i].Currency, value = draw.Prizes[i].Amount });
                }
                else
                {
                    AquariumMainGame.Instance.AddCurrency(draw.Prizes[i]);
                }
            }
            // 刷新红点
            AquariumMainGame.Instance.RequestLotteryList(null);
            // The caller gets the first prize's currency and whether its type is 3; this needs at
            // least one prize in the reply.
            callback?.Invoke(draw.Prizes[0].Currency, draw.Prizes[0].Type == 3);

        }
    }
}
