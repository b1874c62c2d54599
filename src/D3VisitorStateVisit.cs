/*
 * Runs one exhibit visit that ends in a gold payout. Enter faces the visitor the way the scene
 * sets for the exhibit, or up when the scene is not a D3Scene, and waits 5 seconds, or 5 to 10
 * seconds for a completed exhibit. Update then takes three timed steps off one countdown and
 * finally asks the controller for the next exhibit. The payout rate is 1, except for Bus visitors,
 * whose rate comes from config entry 233.
 */
using UnityEngine;

public class D3VisitorStateVisit : ISimpleState
{
    D3VisitorAIController controller;
    float visitTimeCount;

    bool visitEnd;
    bool pay;


    float rate;

    float gold = 0;
    float fish = 0;
    public D3VisitorStateVisit(D3VisitorAIController visitor)
    {
        controller = visitor;
        if (visitor.Visitor.visitorType == D3Visitor.VisitorType.Bus)
        {
            rate = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(233).configure, System.Globalization.CultureInfo.InvariantCulture);
        }
        else
        {
            rate = 1;
        }
    }
    public void Enter()
    {
        visitEnd = false;
        pay = false;

        if (AquariumMainGame.Instance.IsComplete(controller.currentExhibition.ExhibitionId))
        {
            visitTimeCount = UnityEngine.Random.Range(5, 10f);
        }
        else
        {
            visitTimeCount = 5f;
        }

        D3Scene scene = SingleTonBase<D3SceneManager>.Instance.GetD3Scene(controller.currentExhibition.SceneId) as D3Scene;
        D3Visitor.Forward newFoward = scene == null ? D3Visitor.Forward.up : scene.GetVisitorForward(controller.currentExhibition.ExhibitionId);
        controller.Visitor.SetForward(newFoward);
        controller.Visitor.Idle();
    }

    public void Exit()
    {
    }

    public void Update()
    {
        visitTimeCount -= UnityEngine.Time.deltaTime;

        // When the wait runs out the countdown restarts at 4. Payment comes when it falls to 1.5,
        // which is 2.5 seconds after the reaction, and the visitor leaves at 0, 4 seconds after.
        if (visitTimeCount <= 0 && !visitEnd)
        {
            visitEnd = true;
            visitTimeCount = 4;
            Commodity com = controller.currentExhibition.GetTicket();
            // Ticket amounts are scaled by rate; a ticket gold of 10 with a rate of 1.5 gives 15.
            gold = com.gold * rate;
            fish = com.fish*rate;
            if (com.icon != 0)
            {
                // A voice line plays only when the fish game is not running, the visitor is in the
                // shown scene and a 0 to 10 roll is at most 6. Completed exhibits draw sound ids
                // 66 to 76 and others 77 to 85, since the integer Random.Range excludes its upper
                // bound.
                if (CatchFish.CatchFishScenesController.Instance.IsGameRun == false && controller.Visitor.SceneID == SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID)
                {
                    if (UnityEngine.Random.Range(0, 10f) <= 6f)
                    {
                        if (AquariumMainGame.Instance.IsComplete(controller.currentExhibition.ExhibitionId))
                        {
                            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(UnityEngine.Random.Range(66, 77)).sound, 1, false);
                        }
                        else
                        {
                            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(UnityEngine.Random.Range(77, 86)).sound, 1, false);

                        }
                    }
                }
                controller.Visitor.Visit();
                controller.Visitor.SetBiaoqing(Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(com.icon).model));

            }
            else
            {
                controller.Visitor.Visit();
                // With no ticket icon, a random Biaoqing index from the visitor's whole biaoqings
                // array is shown.
                controller.Visitor.SetBiaoqing(UnityEngine.Random.Range(0, controller.Visitor.biaoqings.Length));
            }
        }

        if (visitEnd && visitTimeCount <= 1.5f && !pay )
        {
            // While there is no connection, payment is retried each frame until the countdown
            // reaches 0; after that the visitor moves on without paying.
            if (SingleTonBase<MessageSenderController>.Instance.IsConnect)
            {
                pay = true;
                if (gold > 0)
                {
                    // A positive gold amount is rounded by Utility.Round and never credited below
                    // 1.
                    int _value = Mathf.Max(1, Utility.Round(gold));
                    AquariumMainGame.Instance.ProductGold += _value;

                    Transform aGold = SingleTonBase<CoinController>.Instance.CreateGold();
                    if (aGold != null)
                    {
                        aGold.position = controller.Visitor.SpritePos();
                        aGold.localEulerAngles = Vector3.zero;
                        aGold.gameObject.SetActive(true);
                    }
                }

            }
        }

        if (visitEnd && visitTimeCount <= 0)
        {
            controller.MoveToExhibition();
        }


    }

}
