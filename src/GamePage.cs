/*
 * Updates the game screen's step label, level number label and level-type sprite. Each child
 * widget is looked up by name on first use and cached in its backing field, so later calls skip
 * the transform search.
 */
using UnityEngine;

public class GamePage : UIPage
{
    private UILabel stepLabel;
    private UILabel StepLabel
    {
        get
        {
            if (stepLabel == null)
            {
                stepLabel = transform.Find("StepLabel").GetComponent<UILabel>();
            }
            return stepLabel;
        }
    }

    private UISprite levelTypeSprite;
    private UISprite LevelTypeSprite
    {
        get
        {
            if (levelTypeSprite == null)
            {
                levelTypeSprite = transform.Find("LevelTypeSprite").GetComponent<UISprite>();
            }
            return levelTypeSprite;
        }
    }

    private UILabel levelIDLabel;
    private UILabel LevelIDLabel
    {
        get
        {
            if (levelIDLabel == null)
            {
                levelIDLabel = transform.Find("LevelIDLabel").GetComponent<UILabel>();
            }
            return levelIDLabel;
        }
    }


    //显示角色移动步数.此方法被GameController类调用
    public void SetUIStep(int step)
    {
        StepLabel.text = "步数：" + step.ToString();
    }

    //显示关卡ID.此方法被GameController类调用
    public void SetUILevelID(int levelIndex)
    {
        // Level IDs are zero-based, so ID 0 is displayed as 1.
        levelIndex += 1;
        LevelIDLabel.text = levelIndex.ToString();
    }

    //显示关卡类型.此方法被GameController类调用
    public void SetUILevelType(LevelType levelType)
    {
        // These sprite names match the ones MaxLevel uses for the same types. None, or any
        // unlisted type, leaves the previous sprite in place.
        switch (levelType)
        {
            case LevelType.VERY_EASY:
                LevelTypeSprite.spriteName = "围栏_铁";
                break;
            case LevelType.EASY:
                LevelTypeSprite.spriteName = "围栏_镍";
                break;
            case LevelType.MEDIUM:
                LevelTypeSprite.spriteName = "围栏_岩";
                break;
            case LevelType.HARD:
                LevelTypeSprite.spriteName = "围栏_土";
                break;
            case LevelType.VERY_HARD:
                LevelTypeSprite.spriteName = "围栏_木";
                break;
        }
    }
}
