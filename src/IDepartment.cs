/*
 * Exhibit contract exposing its id, its own position and visit point, a progress value and a
 * ticket Commodity.
 */
using UnityEngine;

public interface IDepartment
{
    int ExhibitionId { get; }
    Vector3 GetPosition();
    Commodity GetTicket();
    Vector3 GetVisitPoint();
    float GetProgress();
}
