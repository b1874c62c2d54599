using UnityEngine;

[System.Serializable]
[CreateAssetMenu(menuName = "新手教程/创建新手教程配置文件")]
public class GuideStepVO : ScriptableObject
{
    /// <summary>
    /// All step configs; steps link through nextStepId and fallbackId rather than array order.
    /// </summary>
    public GuideStepData[] data;
}

/// <summary>
/// 某一个新手指引步骤的数据配置
/// </summary>
[System.Serializable]
public class GuideStepData
{
    //步骤ID
    public int stepID;

    //希望引导的目标
    public string target;

    //希望引导的目标ID
    public int targetId;

    //目标生成实例找到需要的时间
    public float delay;

    //箭头坐标偏移
    public Vector2 offset;


    //镜像显示标记
    public bool mirror;
    /// <summary>
    /// 上下镜像
    /// </summary>
    public bool ymirror;

    //对话框的偏移
    public Vector2 dialogOffset;

    //是否等待确认后完成步骤
    public bool waitConfirm;

    //引导类型
    public GuideType guideType;

    //拖拽目标
    public string dragTarget;

    //对话文本ID
    public int dialog;

    //完成本步骤后的下一个步骤ID
    public int nextStepId;

    //是否强制引导
    public bool isForce;

    //替代步骤id
    public int fallbackId;
}
