/*
 * Moves a bullet along its local up axis at a speed chosen from the current level type and level
 * ID. It destroys the bullet after two seconds and ends the game when the bullet touches the
 * player's cell.
 */
using UnityEngine;

public class BulletController : MonoBehaviour
{
    private float moveSpeed ;
    // Use this for initialization
    void Start()
    {
        #region 控制子弹发射器发射速度
        // Speed depends on the type and on whether the level ID is 18 or less; for example, HARD
        // level 20 gives 0.26. Other types match no case and leave moveSpeed at 0, so the bullet
        // stays where it is until it is destroyed.
        switch (GameController.Instance.CurrentLevelType)
        {
            case LevelType.MEDIUM:
                if (GameController.Instance.CurrentLevelID <= 18)
                {
                    moveSpeed = 0.1f;
                }
                else
                {
                    moveSpeed = 0.16f;
                }
                break;
            case LevelType.HARD:
                if (GameController.Instance.CurrentLevelID <= 18)
                {
                    moveSpeed = 0.21f;
                }
                else
                {
                    moveSpeed = 0.26f;
                }
                break;
            case LevelType.VERY_HARD:
                if (GameController.Instance.CurrentLevelID <= 18)
                {
                    moveSpeed = 0.36f;
                }
                else
                {
                    moveSpeed = 0.5f;
                }
                break;
        }
        #endregion
        // The two-second lifetime applies whatever speed was picked.
        Destroy(this.gameObject, 2f);
    }

    // Update is called once per frame
    void Update()
    {
        // Scaling by Time.deltaTime makes moveSpeed a distance per second in local space,
        // independent of frame rate.
        transform.Translate(Vector3.up * moveSpeed * Time.deltaTime);
    }

    private void OnTriggerEnter(Collider other)
    {
        Cell cell = other.GetComponent<Cell>();
        if (cell != null)
        {
            // Only a cell holding Global.Player counts as a hit. The lose page is shown over the
            // current page without hiding it, and then the game is ended.
            if (cell.CurrentData == Global.Player)
            {
                UIManager.Instance.ShowPage("LosePanel", false);
                GameController.Instance.OnGameOver(true);
            }
        }
    }
}
