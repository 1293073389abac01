using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a clean save and a new scene, built as the player builds it.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        EngineLoop.Reset();
        PlayerPrefs.DeleteAll();
        ActionController.OnRightRotateEndAction = null;
        ActionController.OnLeftRotateEndAction = null;
    }

    protected static void Start()
    {
        Scene.Build();
        EngineLoop.Frame();
    }

    protected static void Click(string button)
    {
        Assert.True(Host.Click(button), button);
        EngineLoop.Run(1.25f);
    }

    protected static GameObject Find(string path)
    {
        return GameObject.Find("UI Root").transform.Find(path).gameObject;
    }

    protected static string[] Panels()
    {
        Transform root = GameObject.Find("UI Root").transform;
        return Enumerable.Range(0, root.childCount).Select(root.GetChild).Where(t => t.gameObject.activeSelf).Select(t => t.gameObject.name).ToArray();
    }

    protected static string Text(string path)
    {
        return Find(path).GetComponent<UILabel>().text;
    }

    protected static string Sprite(string path)
    {
        return Find(path).GetComponent<UISprite>().spriteName;
    }

    /// <summary>Starts a level from its data on the game screen, as a level button does, and lets the hero fall.</summary>
    protected static void Play(LevelType levelType, int levelID, string levelData)
    {
        UIManager.Instance.ShowPage("GamePanel", true);
        GameController.Instance.StartGame(levelID, levelType, levelData);
        EngineLoop.Run(2f);
    }

    /// <summary>The cells' data in index order.</summary>
    protected static string Board()
    {
        string board = "";
        for (Cell cell = GameController.Instance.GetCellByIndex(0); cell != null; cell = GameController.Instance.GetCellByIndex(cell.CurrentIndex + 1))
        {
            board += cell.CurrentData;
        }
        return board;
    }
}
