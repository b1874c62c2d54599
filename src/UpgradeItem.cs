/*
 * One row of the upgrade list. Init fills it from a SkillData and the next level's data. It also
 * decides whether a cost shows and whether the button is visible. While enabled, the row recolors
 * the cost on every gold change. BtnClick runs its checks, sets the lock shared through
 * UpgradeManager and asks AquariumMainGame to upgrade. On success the row re-Inits at the new
 * level and shows an effect.
 */
using Protobuf;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeItem : MonoBehaviour
{
    [SerializeField] private Image imgBg;
    [Tooltip("0 - 客流量 - 绿色；1 - 预约量 - 蓝色")] [SerializeField] private Sprite[] sprBgs;
    [SerializeField] private Button btnUp;
    [SerializeField] private Image imgIcon;
    [Tooltip("0 - 客流量；1 - 预约量")][SerializeField] private Sprite[] sprIcons;
    [SerializeField] private Text txtLv;
    [SerializeField] private Text txtName;
    [SerializeField] private Text txtDes;
    [SerializeField] private Text txtEffect;
    [SerializeField] private Text txtEffectGain;
    [SerializeField] private Text txtMoneyNum;

    [Tooltip("0 - 客流量；1 - 预约量")][SerializeField] private GameObject[] goUpEffects;

    private string keLiuLiangTitleColor = "FC983E";
    private string yuYueLiangTitleColor = "4CFCC8";

    private string curLvColor = "A8F71D";

    /// <summary>
    /// Taken in Awake before any recolor, and restored whenever gold is enough.
    /// </summary>
    private Color colorMoneyTxtOrigin;

    private SkillData skillData;
    private SkillData nextSkillData;

    private System.Action CloseUpUI;

    private float closeTime = 1;

	// 升级是否有足够的彩金，足够为true，不够为false
	private bool haveEnoughGold = false;

    void Awake()
    {
        colorMoneyTxtOrigin = txtMoneyNum.color;
    }

    void Start()
    {
        btnUp.AddListener(BtnClick);
    }

    void OnEnable()
    {
        AquariumMainGame.Instance.OnGoldChange += SetCoinState;
    }

    void OnDisable()
    {
        AquariumMainGame.Instance.OnGoldChange -= SetCoinState;

        // The lock lives in UpgradeManager, so this clears it for every row, not only this one.
        ClickBeLocked = false;
    }

    void OnDestroy()
    {
    }

    // skillTypeCurMaxLv 对应skillType的，当前生效的最大等级
    public void Init(SkillData skillData, System.Action closeUpUI)
    {
        int skillTypeCurMaxLv;

        foreach (var effect in goUpEffects)
        {
            effect.SetActive(false);
        }

        CloseUpUI = closeUpUI;
        this.skillData = skillData;
		// Highest level in effect for this skill type, shown after the slash in the level text.
		skillTypeCurMaxLv = AquariumMainGame.Instance.UpgradeManager.GetSkillTypeCurMaxLevel(skillData.skillType);
		SetIcon(skillData);
        SetLvColor(skillData, skillTypeCurMaxLv);
        SetNameColor(skillData);
        txtDes.text = LanguageDataManager.Instance.GetLanguage(skillData.desc);
        float curEffect = skillData.skillEffectDesc;
        txtEffect.text = curEffect.ToString();
        bool bFirst = (skillData.level == 0) ? true : false;
        // Can be null past the last level; Init uses it only below skillTypeCurMaxLv.
        nextSkillData = SkillDataManager.Instance.GetSkillData(skillData.type, skillData.skillType, skillData.level + 1);
        
		// 小于当前生效最大等级，需要从后台数据表中提取参数类型和相关效果
		if (skillData.level < skillTypeCurMaxLv)
        {
			// Next effect 15 against current 10 shows "+5".
			txtEffectGain.text = "+" + (nextSkillData.skillEffectDesc - curEffect);
			txtMoneyNum.text = nextSkillData.needMoney.ToString();
			// 检查彩金是否足够
			SetCoinState();
			txtEffectGain.gameObject.SetActive(true);
		}
        else
        {
            txtMoneyNum.text = "---";
            txtEffectGain.gameObject.SetActive(false);
		}
        if (!bFirst)
        {
            txtEffect.gameObject.SetActive(true);
        }
        else
        {
            txtEffect.gameObject.SetActive(false);
        }

        SetBg();
        SetGray();
    }

    // 设置参数类型的小图片
    void SetIcon(SkillData skillData)
    {
        Sprite sprIcon = null;
        switch (skillData.skillType)
        {
            case SkillType.tourist:
                sprIcon = sprIcons[0];
                break;
            case SkillType.appoint:
                sprIcon = sprIcons[1];
                break;
        }
        imgIcon.sprite = sprIcon;
    }

    // 设置当前解锁等级和可生效等级数字变化效果
    void SetLvColor(SkillData skillData, int curMaxLv)
    {
        string strCurLv = StringUtility.GetColorStr(curLvColor, skillData.level);
        // Level 3 with curMax 5 shows "3/5", with the 3 colored.
        txtLv.text = string.Format("{0}/{1}", strCurLv, curMaxLv);
    }

    // 设置参数类型变色效果
    void SetNameColor(SkillData skillData)
    {
        string strColor = "";
        switch (skillData.skillType)
        {
            case SkillType.tourist:
                strColor = keLiuLiangTitleColor;
                break;
            case SkillType.appoint:
                strColor = yuYueLiangTitleColor;
                break;
        }
        txtName.text = StringUtility.GetColorStr(strColor, LanguageDataManager.Instance.GetLanguage(skillData.name));
    }

    void SetCoinState()
    {
        if (this.txtMoneyNum == null)
        {
            Debug.LogError(skillData.skillType + " 回调 ，txtMoneyNum已销毁");
            return;
        }
        // Without next-level data the flag and the color stay as they were.
        if (nextSkillData != null)
        {
            // Equal counts as enough: needMoney 100 with Gold 100 keeps the normal color.
            if (nextSkillData.needMoney > AquariumMainGame.Instance.Gold)
            {
				haveEnoughGold = false;
				txtMoneyNum.color = UIWindowManager.Instance.red;
			}
            else
            {
				haveEnoughGold = true;
				txtMoneyNum.color = colorMoneyTxtOrigin;
			}
		}
    }

    void SetBg()
    {
        switch (skillData.skillType)
        {
            case SkillType.tourist:
                imgBg.sprite = sprBgs[0];
                break;
            case SkillType.appoint:
                imgBg.sprite = sprBgs[1];
                break;
        }
    }

    // 置灰
    void SetGray()
    {
        bool bGray = false;

        // The button hides at the type's max level or when the next level's exhibition requirement
        // fails.
        if (skillData.level >= SkillDataManager.Instance.GetSkillTypeMaxLevel(skillData.skillType))
        {
            bGray = true;
        }

        if((null != nextSkillData) && (!AquariumMainGame.Instance.CouldUpgradeSkill(nextSkillData.needExhibition)))
        {
			bGray = true;
		}

        if (bGray)
        {
            btnUp.gameObject.SetActive(false);
        }
        else
        {
			btnUp.gameObject.SetActive(true);
        }
    }


	private bool ClickBeLocked
    {
        get
        {
			return AquariumMainGame.Instance.UpgradeManager.ClickBeLocked;
		}
        set
        {
			AquariumMainGame.Instance.UpgradeManager.ClickBeLocked = value;
		}
    }

    void BtnClick()
    {
		if (ClickBeLocked)
        {
            return;
        }

		if (skillData.level >= SkillDataManager.Instance.GetSkillTypeMaxLevel(skillData.skillType))
        {
            return;
        }

		if (!AquariumMainGame.Instance.CouldUpgradeSkill(nextSkillData.needExhibition))
        {
            return;
        }

        // All checks run before the lock, so a refused click never sets it.
        if (!haveEnoughGold)
        {
            AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(34).sound);
            return;
        }

        // Set before the request and cleared when the result comes, whether it succeeded or not.
        ClickBeLocked = true;

		AquariumMainGame.Instance.UpgradeSkill(skillData.skillType, (bool result) =>
		{
			if (result)
			{
				AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(33).sound);
				// These skill types close the parent panel after closeTime on their first upgrade.
				// The check reads skillData before Init replaces it, so level is still the old
				// one.
				if ((skillData.skillType >= SkillType.usefulTime) && (skillData.skillType <= SkillType.reconsumeTime) &&
					(skillData.level == 0))
				{
					StartCoroutine(CloseUpgradeUI());
				}
				// Stores the next level as current in UpgradeManager and re-Inits the row, so it
				// moves on one level.
				SkillData curSkillData = SkillDataManager.Instance.GetSkillData(skillData.type, skillData.skillType, skillData.level + 1);
				if (null != curSkillData)
				{
					AquariumMainGame.Instance.UpgradeManager.SetCurSkillDataDic(curSkillData);
					Init(curSkillData, CloseUpUI);
					ShowUpEffect();
				}
			}
			ClickBeLocked = false;
		});
    }

    // 收到判定服务器消息
    void UpSuccess(ResponseMessage msg)
    {
        if (msg.status == 0)
        {
            AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(33).sound);
            ResSkillUpgrade protoMsg = ResSkillUpgrade.Parser.ParseFrom(msg.data);
            if ((skillData.skillType >= SkillType.usefulTime) && (skillData.skillType <= SkillType.reconsumeTime) &&
                (skillData.level == 0))
            {
                StartCoroutine(CloseUpgradeUI());
            }
            SkillData curSkillData = SkillDataManager.Instance.GetSkillData(skillData.type, skillData.skillType, skillData.level + 1);
            if (null != curSkillData)
            {
                AquariumMainGame.Instance.UpgradeManager.SetCurSkillDataDic(curSkillData);
                Init(curSkillData, CloseUpUI);
                ShowUpEffect();
            }
			AquariumMainGame.Instance.OnSkillUpgrade?.Invoke();
		}
        else
        {
            DebugUtil.LogError("技能升级失败：" + msg.status);
        }
        ClickBeLocked = false;
    }

    IEnumerator CloseUpgradeUI()
    {
        // Waits in scaled time, and stops if this object is disabled first.
        yield return new WaitForSeconds(closeTime);
        CloseUpUI?.Invoke();
    }

    void ShowUpEffect()
    {
        // Only tourist and appoint have effects; other types show none.
        switch (skillData.skillType)
        {
            case SkillType.tourist:
                goUpEffects[0].SetActive(true);
                break;
            case SkillType.appoint:
                goUpEffects[1].SetActive(true);
                break;
        }
    }
}
