/*
 * Keeps this object at a fixed offset from Player; with isCam set it stops following once Player
 * reaches y -2 or lower.
 */
using UnityEngine;

public class ObjectFollow : MonoBehaviour
{
    public Transform Player;
    public Vector3 distance;
    public bool isCam;
    void Update()
    {
        if (!isCam)
            transform.position = Player.position + distance;
        else
        {
            if (Player.position.y <= -2)
                return;
            transform.position = Player.position + distance;
        }
    }

}
