/*
 * Spawns four bullets at once at a fixed interval, aimed a quarter turn apart. Start picks the
 * interval from the current level type and level ID and schedules FourShoot with InvokeRepeating.
 * OnDisable cancels that schedule.
 */
using UnityEngine;

public class FourShooting : MonoBehaviour
{
    private void Start()
    {
        // Level types other than HARD and VERY_HARD leave the interval at 0.
        var repeatTime = 0f;
        switch (GameController.Instance.CurrentLevelType)
        {
            case LevelType.HARD:
                // Levels 1 to 17 fire more slowly. For example, HARD level 18 fires every 4.9 s
                // instead of 5.5 s.
                if (GameController.Instance.CurrentLevelID <= 17)
                {
                    repeatTime = 5.5f;
                }
                else
                {
                    repeatTime = 4.9f;
                }
                break;
            case LevelType.VERY_HARD:
                if (GameController.Instance.CurrentLevelID <= 17)
                {
                    repeatTime = 4.2f;
                }
                else
                {
                    repeatTime = 3.3f;
                }
                break;
        }
        InvokeRepeating("FourShoot", 0f, repeatTime);
    }

    private void FourShoot()
    {
        // Each bullet is a child of this object, turned about z by 0, 90, 180 or 270 degrees.
        GameObject go1 = NGUITools.AddChild(gameObject, GameManager.Instance.Bullet);
        go1.transform.Rotate(0, 0, 0);

        GameObject go2 = NGUITools.AddChild(gameObject, GameManager.Instance.Bullet);
        go2.transform.Rotate(0, 0, 90);

        GameObject go3 = NGUITools.AddChild(gameObject, GameManager.Instance.Bullet);
        go3.transform.Rotate(0, 0, 180);

        GameObject go4 = NGUITools.AddChild(gameObject, GameManager.Instance.Bullet);
        go4.transform.Rotate(0, 0, 270);
    }

    private void OnDisable()
    {
        // Stops the repeating call so that a disabled shooter spawns nothing more.
        CancelInvoke("FourShoot");
    }
}
