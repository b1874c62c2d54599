/*
 * Moves a visitor without a state machine. It walks to a point near prePos, then keeps walking
 * toward EndPos until it stops within 2 units of it, and then its GameObject is destroyed.
 */
using UnityEngine;

public class D3NormalAIController : D3IAIController {
    private float timeCount;
    private D3Visitor visitor;
    private Vector3 prePos;
    public D3NormalAIController(Vector3 prePos) {
        this.prePos = prePos;
    }
    public void Init(D3Visitor visitor) {
        this.visitor = visitor;
        visitor.onVisitorMoveEnd += OnVisitorMoveEnd;
        visitor.onIdleEnd += OnIdleEnd;
        // Each target gets a random offset of up to 1 unit on x and on z, so prePos (5,0,5) gives
        // a point in [4,6] by [4,6].
        visitor.MoveTo(prePos + new Vector3(Random.Range(-1f, 1f), 0, Random.Range(-1f, 1f)));
    }

    public void OnIdleEnd() {
        visitor.Move();
    }

    public void OnVisitorMoveEnd() {
        if (Vector3.Distance(visitor.transform.position, visitor.EndPos) <= 2f) {
            Object.Destroy(visitor.gameObject);
        } else {
            visitor.MoveTo(visitor.EndPos + new Vector3(Random.Range(-1f, 1f), 0, Random.Range(-1f, 1f)));
        }
    }

    public void Update() {
    }
}
