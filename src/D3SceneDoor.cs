/*
 * Runs the front-door scene. Start reads the chuandan rates and, during the guide, spawns two
 * guide visitors. Init loads the day or night model and opens the door UI when this is the shown
 * scene, and isOpen then lets Update bring in the ad bus. Update also spawns passers-by, adds
 * chuandan on a timer up to a limit, and sends the bus out after its live time. The stoping flag
 * links BusMoveIn, BusMoveOut and OnDisable, and yuyueVisitors links AddYuyueVisitor, Init and
 * YuyueConfirm.
 */
using DG.Tweening;
using PathologicalGames;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using UnityEngine;
public class D3SceneDoor : D3SceneBase
{
	[SerializeField]
	Transform sceneRoot;

	[SerializeField]
	GameObject busDay;
	[SerializeField]
	GameObject busNight;
	[SerializeField]
	Transform busTrans;
	[SerializeField]
    Transform busPos;
    [SerializeField]
    Transform doorPos;
    [SerializeField]
    Transform qifenzuPos;
    [SerializeField]
    Transform[] yuyuePos;

    [SerializeField]
    Transform busStart;
    [SerializeField]
    Transform busStop;
    [SerializeField]
    Transform busEnd;

    bool isOpen = false;
    float timeCount;

	int chuandanAddNum;
	float chuandanAddTime;
	/// <summary>
	/// Static, so every instance shares one countdown; Start resets it to the full interval.
	/// </summary>
	public static float chuandanAddTimer = 0;
	int chuandanLimmit;

	public Transform[] YuyuePos { get => yuyuePos;}
	public bool IsOpen { get => isOpen; }

	public bool AdBusPause { get; set; }

    List<D3VisitorYuyueAIController> yuyueVisitors;

	[SerializeField]
	FrontDoorUI frontDoorUI;
	FrontDoorUI FrontDoorUI { get => frontDoorUI; }

    SpawnPool pool;

    private D3FrontdoorQifenzuAIController qifenzu;

    [SerializeField]
    Transform chuandan;

    private long offlineMinutes;

    bool stoping;
    bool creating;

    void Start()
    {
        // Config 163, 164 and 165 give the limit, the interval in seconds and the amount per
        // interval; int.Parse throws if an entry is not a whole number.
        chuandanLimmit = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(163).configure);
        chuandanAddTime = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(164).configure);
        chuandanAddNum = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(165).configure);
		chuandanAddTimer = chuandanAddTime;
        if (!SingleTonBase<GuideManager>.Instance.IsComplete)
        {
            // The two guide visitors start 50% and 30% of the way along the street and each walks
            // toward the opposite end.
            SingleTonBase<D3VisitorManager>.Instance.Create(Pos[1].position + (Pos[0].position - Pos[1].position) * 0.5f,
            Pos[0].position,
            new D3VisitorWalkAIController(doorPos.position),
            SceneID, new Vector3(RoomData.roleScale, RoomData.roleScale, RoomData.roleScale), 6, "guide_1", D3Visitor.VisitorType.Sanke);
            SingleTonBase<D3VisitorManager>.Instance.Create(Pos[0].position + (Pos[1].position - Pos[0].position) * 0.3f,
            Pos[1].position,
            new D3VisitorWalkAIController(doorPos.position),
            SceneID, new Vector3(RoomData.roleScale, RoomData.roleScale, RoomData.roleScale), 8, "guide_2", D3Visitor.VisitorType.Sanke);
        }
        // SpawnChuandan uses this pool, so it needs a pool named "chuandan" to have been found
        // here.
        PoolManager.Pools.TryGetValue("chuandan", out pool);
	}

	public override void StartInit(System.Action end)
	{
        StartCoroutine(Init(end));
	}

	public void SpawnChuandan(Vector3 pos)
    {
        Transform trans = pool.Spawn(chuandan, pos, pool.transform.rotation);
        SpriteRenderer sp = trans.GetComponent<SpriteRenderer>();
        // Alpha is set back to 1 because a reused instance was faded out on its last use.
        sp.color = new Color(1,1,1,1);
        sp.DOFade(0, 0.5f).SetDelay(0.4f);
        // The fade ends at 0.9 s, before the 1 s rise finishes and the instance goes back to the
        // pool.
        trans.DOMoveZ(trans.position.z + 0.2f, 1).OnComplete(()=>
        {
            pool.Despawn(trans);
        });
    }

	IEnumerator Init(System.Action end)
	{
        // The old model is cleared whether or not this scene is shown.
        Utility.DestoryAllChild(sceneRoot);
        if (SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID == SceneID)
		{
			int modelId;
			// Hours 8 to 17 use the room's model and all other hours use model 259. For example,
			// 18:00 and 07:59 both get 259.
			if (TimeManager.Instance.CurDateTime.Hour < 18 && TimeManager.Instance.CurDateTime.Hour > 7)
			{
				modelId = RoomData.roomModel;
			}
			else
			{
				modelId = 259;
			}

			string url = DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(modelId).model;
			ResourceRequest pre = Resources.LoadAsync<GameObject>(url);
			yield return pre;
			Instantiate(pre.asset as GameObject, sceneRoot).transform.localPosition = Vector3.zero;

			// If yuyue visitors are still waiting from AddYuyueVisitor, the UI opens with their
			// count instead of the normal view.
			if (yuyueVisitors != null && yuyueVisitors.Count > 0)
			{
				FrontDoorUI.OpenYuyue(yuyueVisitors.Count);
			}
			else
			{
				FrontDoorUI.Open();
			}

			// These two conditions are exact opposites, so exactly one bus object is active.
			busDay.SetActive(TimeManager.Instance.CurDateTime.Hour < 18 && TimeManager.Instance.CurDateTime.Hour > 7);
			busNight.SetActive(TimeManager.Instance.CurDateTime.Hour >= 18 || !(TimeManager.Instance.CurDateTime.Hour > 7));
			SingleTonBase<CameraMove>.Instance.LockUIed = true;

			AdaptiveCamera();

			isOpen = true;

            SingleTonBase<AudioController>.Instance.BGMPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(228).sound, 1, true);
        }
        else
        {
            isOpen = false;
            SingleTonBase<CameraMove>.Instance.LockUIed = false;
        }

        // Waits one frame before calling end.
        yield return null;
        end?.Invoke();
        
    }

    public bool CheckOfflineInfo()
    {
        if (!SingleTonBase<GuideManager>.Instance.IsComplete)
        {
            return false;
        }

        offlineMinutes = AquariumMainGame.Instance.OfflineMinutes;
        // Uses the rates read in Start, so it must run after Start. For example, amount 1,
        // interval 300 and 60 minutes away give 1 × 3600 / 300 = 12, which is then capped at the
        // room left below the limit. A negative cap gives nothing.
        int chuandans = (int)(chuandanAddNum * offlineMinutes * 60 / chuandanAddTime);
        chuandans = Mathf.Min(chuandans, chuandanLimmit - AquariumMainGame.Instance.ChuanDan);
        if (chuandans > 0)
        {
            AquariumMainGame.Instance.RequestMoneyChange(114, chuandans, null);
        }

        // Returns true only when the absence reached the minutes in config 213's sibling entry 212
        // and the yuyue visitors from config 213 were spawned.
        if (offlineMinutes >= int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(212).configure))
        {
			int num = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(213).configure);
			AddYuyueVisitor(num);
            return true;
        }

        return false;
    }


    private void AdaptiveCamera()
    {
        Camera _camera = SingleTonBase<CameraMove>.Instance.camera;
		// Ratio of this screen's height/width to 1080/1920, which is 1 at 1920×1080.
		float _scale = (_camera.pixelHeight * 1920) / (_camera.pixelWidth * 1080.0f);
		if (_scale < 1)
		{
			// For a wider screen such as 2340×1080, the ratio is about 0.82. The size becomes
			// about 2.95 and the camera moves back about 0.39 along z.
			_camera.orthographicSize = 3.6f * _scale;
			SingleTonBase<CameraMove>.Instance.SetCameraPosition(sceneRoot.transform.position - new Vector3(0, 0, (360 - 360 * _scale) * 0.006f));
		}
		else
		{
			// For a taller screen such as 1440×1080, the ratio is about 1.33. The size stays 3.6
			// and the camera shifts 1.6 along x.
			_camera.orthographicSize = 3.6f;
			SingleTonBase<CameraMove>.Instance.SetCameraPosition(sceneRoot.transform.position - new Vector3((640 - 640 / _scale) * 0.01f, 0, 0));
		}
    }

	private void Update()
	{
        // stoping turns true inside BusMoveIn, so this runs once per arrival.
        if (isOpen && !stoping && AdBus.AdBusCoolDown) // 动画
        {
            BusMoveIn();
        }

        if (!AdBusPause && stoping && AdBus.AdBusCoolDown && AdBus.busLiveTime < TimeManager.Instance.CurUnixTime)  // 动画消失
        {
            // Live time is over; the bus leaves unless AdBusPause holds it.
            AdBus.NextUseBusTime = 0;
            BusMoveOut();
        }

        timeCount -= Time.deltaTime;
        if (SingleTonBase<GuideManager>.Instance.IsComplete && timeCount < 0)
        {
            // Random.Range(1, 3) with ints returns 1 or 2, so each direction is picked half the
            // time. The same z offset goes on both ends, so the path runs parallel to the street.
            timeCount = Random.Range(1f, 2f);
            float _z = Random.Range(-0.3f, 0.3f);
            if (Random.Range(1, 3) == 1)
            {
                SingleTonBase<D3VisitorManager>.Instance.Create(Pos[1].position + Vector3.forward * _z,
                Pos[0].position + Vector3.forward * _z,
                new D3VisitorWalkAIController(doorPos.position),
                SceneID, new Vector3(RoomData.roleScale, RoomData.roleScale, RoomData.roleScale), -1);
            }
            else
            {
                SingleTonBase<D3VisitorManager>.Instance.Create(Pos[0].position + Vector3.forward * _z,
                Pos[1].position + Vector3.forward * _z,
                new D3VisitorWalkAIController(doorPos.position),
                SceneID, new Vector3(RoomData.roleScale, RoomData.roleScale, RoomData.roleScale), -1);
            }
        }

        if (AquariumMainGame.Instance.ChuanDan < chuandanLimmit)
        {
			chuandanAddTimer -= Time.deltaTime;
            if (chuandanAddTimer <= 0)
            {
				chuandanAddTimer = chuandanAddTime;
				// Adds at most what still fits below the limit.
				int num = Mathf.Min(chuandanAddNum, chuandanLimmit - AquariumMainGame.Instance.ChuanDan);
				if (num > 0)
				{
                    AquariumMainGame.Instance.RequestMoneyChange(114, num, null);
                }
            }
        }
        else
        {
			// Held full at the limit, so the next gain comes one whole interval after the count
			// drops below it.
			chuandanAddTimer = chuandanAddTime;
		}
	}

    public void CreateQifenzu()
    {
        // Kept so QifenzuMoveInRoom and QifenzuMoveOut can reach it; those calls need
        // CreateQifenzu first.
        qifenzu = new D3FrontdoorQifenzuAIController(doorPos.position, qifenzuPos.position, frontDoorUI);
        SingleTonBase<D3VisitorManager>.Instance.Create(Pos[1].position,
        Pos[0].position,
        qifenzu,
        SceneID, new Vector3(RoomData.roleScale, RoomData.roleScale, RoomData.roleScale), -1);
    }

    public void QifenzuMoveInRoom()
    {
        qifenzu.MoveToFrontDoor();
    }

    public void QifenzuMoveOut()
    {
        qifenzu.MoveOut();
	}

    public void AddYuyueVisitor(int num)
    {
        // Replaces the list, so any earlier controllers are no longer confirmed by YuyueConfirm.
        yuyueVisitors = new List<D3VisitorYuyueAIController>();
        for (int i = 0; i < num; i++)
        {
            // Each visitor starts at a random point within the first 60% of the x distance between
            // the two yuyue anchors.
            float _x = Random.Range(0, (yuyuePos[1].position.x - yuyuePos[0].position.x) * 0.6f);
            D3VisitorYuyueAIController ai = new D3VisitorYuyueAIController(doorPos.position);
            yuyueVisitors.Add(ai);
			SingleTonBase<D3VisitorManager>.Instance.Create(yuyuePos[0].position + Vector3.right * _x,
            yuyuePos[1].position,
            ai,
            SceneID, new Vector3(RoomData.roleScale, RoomData.roleScale, RoomData.roleScale), -1);
        }
    }

    /// <summary>
    /// Needs AddYuyueVisitor to have created the list. Clearing it makes the next Init open the
    /// normal door UI.
    /// </summary>
    public void YuyueConfirm(bool confirm)
    {
        for (int i = 0; i < yuyueVisitors.Count; i++)
        {
            yuyueVisitors[i].MovenIn = confirm;
        }
        yuyueVisitors.Clear();
    }

    public void BusMoveIn(System.Action callback = null)
    {
        // Ignored while a bus is already arriving, parked or leaving.
        if (stoping)
        {
            return;
        }
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(35).sound);
        busTrans.position = busStart.position;
        stoping = true;
        // The parked bus leaves once CurUnixTime passes this value (config 201 added to now).
        AdBus.busLiveTime = TimeManager.Instance.CurUnixTime + int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(201).configure);
        busTrans.DOMove(busStop.position, 3).OnComplete(() =>
        {
            frontDoorUI.OpenBusBtn();
            callback?.Invoke();
        });
    }

    public void BusMoveOut(System.Action callback = null)
    {
        // When the scene is not open, the bus jumps to the end and the flags clear at once, with
        // no tween.
        if (isOpen)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(36).sound);
            busTrans.DOMove(busEnd.position, 3).SetDelay(1.5f).OnComplete(() =>
            {
                AdBusPause = false;
                // stoping stays true until the exit tween ends, so Update cannot start a new
                // arrival meanwhile.
                stoping = false;
                callback?.Invoke();
            });
        }
        else
        {
            busTrans.position = busEnd.position;
            AdBusPause = false;
            stoping = false;
        }
    }

    public void CreateVisitor()
    {
        StartCoroutine(CreateVisitorCoroutine());
    }

    IEnumerator CreateVisitorCoroutine()
    {
        // 开始创建动画计时
        creating = true;
        // 直接结束动画
        AdBus.busLiveTime = 0;
        AdBus.NextUseBusTime = 0;

        SingleTonBase<D3VisitorManager>.Instance.CreateBusVisitor();

        // 刷人
        int busNum = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(91).configure);
        bool closeUI = false;
        frontDoorUI.CloseFrontDoorUI();
        // Spawns config 91 visitors at the bus, 0.1 to 1 s apart, each walking to the door; the
        // bus leaves after the last one.
        for (int i = 0; i < busNum; i++)
        {
            SingleTonBase<D3VisitorManager>.Instance.Create(busPos.position,
            doorPos.position,
            new D3VisitorBusAIController(doorPos.position),
            SceneID, new Vector3(RoomData.roleScale, RoomData.roleScale, RoomData.roleScale), -1);

            if (!closeUI && i > busNum / 5)
            {
                closeUI = true;
            }

            yield return new WaitForSeconds(Random.Range(0.1f, 1f));
        }
        BusMoveOut();

        // 创建完成
        creating = false;
    }

    private void OnDisable()
    {
        // creating is true only while CreateVisitorCoroutine is between its start and its end.
        if (creating)
        {
            // 结束创建动画计时
            creating = false;
            // 直接结束动画
            busTrans.position = busEnd.position;
            AdBusPause = false;
            stoping = false;
        }
    }
}
