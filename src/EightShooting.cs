/*
 * Repeatedly fires a ring of eight bullets from this object, at an interval chosen by level type
 * and level ID. Firing is scheduled once in Start and cancelled when the object is disabled.
 */
using UnityEngine;

public class EightShooting : MonoBehaviour
{
    void Start()
    {
        float time = 0;
        // HARD and VERY_HARD each pick an interval, which is shorter past level ID 17; for
        // example, VERY_HARD level 20 fires every 3.0 seconds. Any other type leaves time at 0.
        switch (GameController.Instance.CurrentLevelType)
        {
            case LevelType.HARD:
                if (GameController.Instance.CurrentLevelID <= 17)
                {
                    time = 5.1f;
                }
                else
                {
                    time = 4.5f;
                }
                break;
            case LevelType.VERY_HARD:
                if (GameController.Instance.CurrentLevelID <= 17)
                {
                    time = 3.8f;
                }
                else
                {
                    time = 3.0f;
                }
                break;
        }
        // The first volley fires immediately, and later ones follow every time seconds.
        InvokeRepeating("EightShoot", 0, time);
    }
    /// <summary>
    /// Each bullet is created as a child of this object and turned about Z in 45-degree steps from
    /// 0 through 315, giving eight evenly spaced headings.
    /// </summary>
    void EightShoot()
    {
        GameObject bullet1;
        GameObject bullet2;
        GameObject bullet3;
        GameObject bullet4;
        GameObject bullet5;
        GameObject bullet6;
        GameObject bullet7;
        GameObject bullet8;
        bullet1 = NGUITools.AddChild(this.gameObject, GameManager.Instance.Bullet);
        bullet1.transform.Rotate(0, 0, 0);
        bullet2 = NGUITools.AddChild(this.gameObject, GameManager.Instance.Bullet);
        bullet2.transform.Rotate(0, 0, 45f);
        bullet3 = NGUITools.AddChild(this.gameObject, GameManager.Instance.Bullet);
        bullet3.transform.Rotate(0, 0, 90);
        bullet4 = NGUITools.AddChild(this.gameObject, GameManager.Instance.Bullet);
        bullet4.transform.Rotate(0, 0, 135);
        bullet5 = NGUITools.AddChild(this.gameObject, GameManager.Instance.Bullet);
        bullet5.transform.Rotate(0, 0, 180);
        bullet6 = NGUITools.AddChild(this.gameObject, GameManager.Instance.Bullet);
        bullet6.transform.Rotate(0, 0, 225f);
        bullet7 = NGUITools.AddChild(this.gameObject, GameManager.Instance.Bullet);
        bullet7.transform.Rotate(0, 0, 270f);
        bullet8 = NGUITools.AddChild(this.gameObject, GameManager.Instance.Bullet);
        bullet8.transform.Rotate(0, 0, 315f);
    }
    private void OnDisable()
    {
        // Cancelling here ends the repeat, so no volleys spawn while the object is inactive.
        // Enabling again does not restart it, because firing is only scheduled in Start.
        CancelInvoke("EightShoot");
    }
}
