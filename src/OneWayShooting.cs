/*
 * Fires one bullet at a time in a fixed direction. Start chooses the firing interval from the
 * level type and level ID and calls SetAngle. It then schedules Shoot with InvokeRepeating, and
 * each shot spawns a bullet child rotated by the stored angle. OnDisable cancels the schedule.
 */
using UnityEngine;

public class OneWayShooting : MonoBehaviour
{
    /// <summary>
    /// The z rotation given to every bullet. It stays 0 when SetAngle matches no case.
    /// </summary>
    private float angle;

    private void Start()
    {
        // Level types other than MEDIUM, HARD and VERY_HARD leave the interval at 0.
        var repeatTime = 0f;

        switch (GameController.Instance.CurrentLevelType)
        {
            case LevelType.MEDIUM:
                // Levels 1 to 17 fire more slowly. For example, MEDIUM level 20 fires every 5.5 s
                // instead of 6 s.
                if (GameController.Instance.CurrentLevelID <= 17)
                {
                    repeatTime = 6f;
                }
                else
                {
                    repeatTime = 5.5f;
                }
                break;
            case LevelType.HARD:
                if (GameController.Instance.CurrentLevelID <= 17)
                {
                    repeatTime = 5f;
                }
                else
                {
                    repeatTime = 4.5f;
                }
                break;
            case LevelType.VERY_HARD:
                if (GameController.Instance.CurrentLevelID <= 17)
                {
                    repeatTime = 4f;
                }
                else
                {
                    repeatTime = 3.6f;
                }
                break;
        }
        // The angle is set before the schedule starts so that every shot uses it.
        SetAngle();
        InvokeRepeating("Shoot", 0f, repeatTime);
    }

    private void SetAngle()
    {
        // Only MEDIUM levels get a per-level angle, so HARD and VERY_HARD shooters fire at 0
        // degrees.
        switch (GameController.Instance.CurrentLevelType)
        {
            case LevelType.MEDIUM:
                // Level IDs not listed keep the current angle, which is 0 on a fresh component.
                switch (GameController.Instance.CurrentLevelID)
                {
                    case 1:
                    case 32:
                        angle = -135f;
                        break;
                    case 2:
                    case 15:
                    case 16:
                    case 18:
                    case 24:
                    case 29:
                        angle = 90;
                        break;
                    case 6:
                    case 7:
                    case 12:
                        angle = 180;
                        break;
                    case 8:
                        angle = 45;
                        break;
                    case 13:
                    case 34:
                        angle = 135;
                        break;
                    case 22:
                    case 26:
                    case 31:
                        angle = -90;
                        break;
                    case 27:
                    case 33:
                        angle = -45;
                        break;
                }
                break;
        }
    }

    private void OnDisable()
    {
        // Stops the repeating call so that a disabled shooter spawns nothing more.
        CancelInvoke("Shoot");
    }

    /// <summary>
    /// Spawns one bullet under this object, rotated about z by the stored angle.
    /// </summary>
    private void Shoot()
    {
        GameObject go1 = NGUITools.AddChild(gameObject, GameManager.Instance.Bullet);
        go1.transform.Rotate(0, 0, angle);
    }
}
