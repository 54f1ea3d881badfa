/*
 * Moves the player between points. After three idle seconds it walks slowly to a random point
 * inside RangeX and RangeY. Run sends it to a given point faster. Arrival returns the animator to
 * idle, and the x scale flips to face each target.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerMoveController : MonoBehaviour
{
    public PlayerAnimator Anim;
    private bool IsWalk;
    private float Timer;
    public Vector3 TargetPos;
    public Vector2 RangeX;
    public Vector2 RangeY;

    private float MoveValue;
    private float Speed = 0.00025f;
    void Update()
    {
        if (IsWalk)
        {
            Move();
        }
        else
        {
            Timer += Time.deltaTime;
            if (Timer >= 3)
            {
                Walk();
                Timer = 0;
            }
        }
    }

    private void Move()
    {
        float distance = Vector3.Distance(transform.position, TargetPos);
        // Progress grows by Speed divided by the remaining distance, and Lerp starts each frame
        // from the current position, so the motion eases out. At zero distance the division gives
        // infinity, which ends the move at once.
        MoveValue += Speed / distance;
        transform.position = Vector3.Lerp(transform.position, TargetPos, MoveValue);
        if (MoveValue >= 1)
        {
            MoveValue = 0;
            IsWalk = false;
            Anim.Idle();
        }
    }

    private void Walk()
    {
        TargetPos = RandomPos();
        IsWalk = true;
        Speed = 0.00025f;
        Anim.Walk();
    }

    public void Run(Vector3 _Pos)
    {
        MoveValue = 0;
        TargetPos = new Vector3(_Pos.x, _Pos.y, 0);
        // A target to the right sets x scale to -1. A target to the left or level with the player
        // sets it to 1.
        int direction = TargetPos.x > transform.position.x ? -1 : 1;
        transform.localScale = new Vector3(direction, 1, 1);
        IsWalk = true;
        // Resetting Timer means the next random walk comes a full three seconds after this run
        // ends.
        Timer = 0;
        Speed = 0.0015f;
        Anim.Walk();
    }

    private Vector3 RandomPos()
    {
        float targetX = Random.Range(RangeX.x, RangeX.y);
        float targetY = Random.Range(RangeY.x, RangeY.y);
        // z is y divided by 10, so y 2 gives z 0.2.
        Vector3 Pos = new Vector3(targetX, targetY, targetY / 10);
        int direction = Pos.x > transform.position.x ? -1 : 1;
        transform.localScale = new Vector3(direction, 1, 1);
        return Pos;
    }
}
