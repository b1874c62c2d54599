/// <summary>
/// Plays a timed visit at a stage exhibit. Enter faces the visitor toward the current exhibit's
/// visit point, idles it and arms two timers. Every visitRate seconds the visit animation plays
/// with a random Biaoqing index from 3 to 7; visitRate is parsed with invariant culture from config
/// entry 39 in the constructor. After 15 to 25 seconds, or earlier if the visitor raises
/// onVisitEnd, the state unsubscribes and returns to controller.MoveToExhibition.
/// </summary>
public class D3VisitorStateStage : ISimpleState
{
    D3VisitorAIController controller;

    float visitRate;
    float visitTotalTime;
    float visitTimeCount = 3;
    public D3VisitorStateStage(D3VisitorAIController visitor)
    {
        controller = visitor;
        visitRate = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(39).configure, System.Globalization.CultureInfo.InvariantCulture);
    }
    public void Enter()
    {
        controller.Visitor.onVisitEnd += OnVisitEnd;
        controller.Visitor.SetForward(controller.currentExhibition.GetVisitPoint() - controller.Visitor.transform.position);
        controller.Visitor.Idle();
        visitTimeCount = visitRate;
        visitTotalTime = UnityEngine.Random.Range(15f, 25f);
    }

    public void Exit()
    {
    }

    public void Update()
    {
        visitTimeCount -= UnityEngine.Time.deltaTime;
        if (visitTimeCount <= 0)
        {
               visitTimeCount = visitRate;
                controller.Visitor.Visit();
                controller.Visitor.SetBiaoqing(UnityEngine.Random.Range(3, 8));
        }
        visitTotalTime -= UnityEngine.Time.deltaTime;
        if (visitTotalTime <= 0)
        {
            controller.Visitor.onVisitEnd -= OnVisitEnd;
            controller.MoveToExhibition();
        }
    }

    private void OnVisitEnd()
    {
        controller.Visitor.onVisitEnd -= OnVisitEnd;
        controller.MoveToExhibition();
    }
}
