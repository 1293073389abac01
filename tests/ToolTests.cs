/*
 * Tests helper code: a UI gradient mesh modifier, the cached Canvas and Player lookups, prefab
 * loading by folder and name, GameManager's level and piece helpers, GameSave's progress index and
 * the size of every stored level. Only tests that need the scene call Start. The others work
 * directly on PlayerPrefs or on new objects.
 */
using System.Collections.Generic;
using FENLETRA.UIFrameWork.Tools;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Gradient = UnityEngine.UI.Gradient;

public class ToolTests : GameTest
{
    /// <summary>A quad from (0, 0) to (100, 50), white, run through a gradient of black to white.</summary>
    private static Color[] Blend(GradientType type, float offset)
    {
        Gradient gradient = new GameObject("Title").AddComponent<Gradient>();
        gradient.GradientType = type;
        gradient.Offset = offset;
        VertexHelper quad = new VertexHelper();
        foreach (Vector3 corner in new[] { new Vector3(0, 0, 0), new Vector3(0, 50, 0), new Vector3(100, 50, 0), new Vector3(100, 0, 0) })
        {
            quad.AddVert(new UIVertex { position = corner, color = Color.white });
        }
        // Two triangles cover the quad. The corners go bottom left, top left, top right, bottom
        // right, and that order fixes the order of the expected colours.
        quad.AddTriangle(0, 1, 2);
        quad.AddTriangle(2, 3, 0);
        gradient.ModifyMesh(quad);
        List<Color> colors = new List<Color>();
        for (int i = 0; i < quad.currentVertCount; i++)
        {
            UIVertex vertex = new UIVertex();
            quad.PopulateUIVertex(ref vertex, i);
            colors.Add(vertex.color);
        }
        return colors.ToArray();
    }

    [Fact]
    public void GradientBlendsAcrossTheQuadAndOffsetShiftsIt()
    {
        // Horizontal makes x = 0 black and x = 100 white. Vertical does the same from y = 0 to y =
        // 50. An offset of 0.5 leaves the right side at 0.5 instead of 1.
        Assert.Equal(new[] { 0f, 0f, 1f, 1f }, System.Array.ConvertAll(Blend(GradientType.Horizontal, 0f), c => c.r));
        Assert.Equal(new[] { 0f, 1f, 1f, 0f }, System.Array.ConvertAll(Blend(GradientType.Vertical, 0f), c => c.g));
        Assert.Equal(new[] { 0f, 0f, 0.5f, 0.5f }, System.Array.ConvertAll(Blend(GradientType.Horizontal, 0.5f), c => c.b));
    }

    [Fact]
    public void UiToolsFindTheCanvasAndPlayerAndLoadPrefabsByPath()
    {
        Start();
        Assert.Same(GameObject.Find("Canvas").transform, UICacheTools.Canvas);

        GameObject tagged = new GameObject("Hero") { tag = "Player" };
        Assert.Same(tagged.transform, UICacheTools.Player);
        // DestroyImmediate removes the tagged object at once, since Destroy would leave it
        // findable until the frame ends. After that, the object named Player is the one found.
        Object.DestroyImmediate(tagged);
        GameObject named = new GameObject("Player");
        Assert.Same(named.transform, UICacheTools.Player);

        Assert.NotNull(UIResourcesTools.LoadPrefab("CellPrefab", "Prefabs/").GetComponent<Cell>());
        // Without the trailing slash the load yields null, so the folder argument must end with
        // one.
        Assert.Null(UIResourcesTools.LoadPrefab("CellPrefab", "Prefabs"));
    }

    [Fact]
    public void GameManagerOpensAndClosesLevelsAndSetsThePieces()
    {
        GameManager.Instance.OpenAllLevels();
        Assert.True(GameSave.IsShow(LevelType.VERY_HARD, 34));
        GameManager.Instance.CloseAllLevels();
        Assert.False(GameSave.IsShow(LevelType.VERY_EASY, 2));

        GameManager.Instance.MAWOTest();
        Assert.Equal(new[] { 1, 1, 1, 1, 0 }, Pieces());
        GameManager.Instance.ResetMAWO();
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Pieces());
    }

    private static int[] Pieces()
    {
        return System.Array.ConvertAll(new[] { "MAWO_1_PF", "MAWO_2_J", "MAWO_3_S", "MAWO_4_ST", "MAWO_5_T" }, key => PlayerPrefs.GetInt(key));
    }

    [Fact]
    public void SavedProgressIndexesByTierAndNeverFalls()
    {
        GameSave.Save(LevelType.EASY, 3);
        // 38 is 35 per tier times 1 for EASY, plus level 3. VERY_EASY 34 (index 34) is open and
        // EASY 4 (index 39) is not. Saving the lower VERY_EASY 5 leaves the value at 38.
        Assert.Equal(38, PlayerPrefs.GetInt("GameLevelIndex_BRIVATIA"));
        Assert.True(GameSave.IsShow(LevelType.VERY_EASY, 34));
        Assert.False(GameSave.IsShow(LevelType.EASY, 4));
        GameSave.Save(LevelType.VERY_EASY, 5);
        Assert.Equal(38, PlayerPrefs.GetInt("GameLevelIndex_BRIVATIA"));
    }

    [Fact]
    public void EveryTierServes35SquareLevels()
    {
        Start();
        for (LevelType levelType = LevelType.VERY_EASY; levelType <= LevelType.VERY_HARD; levelType++)
        {
            for (int i = 0; i < 35; i++)
            {
                string level = LoadLevelData.Instance.GetMinLevelData(levelType, i);
                // Each level is a square board flattened into one string, so 25 characters give n
                // = 5, and n must exceed 2. The loop relies on the tiers being consecutive enum
                // values from VERY_EASY to VERY_HARD.
                int n = (int)System.Math.Sqrt(level.Length);
                Assert.True(n > 2 && n * n == level.Length, levelType + " " + i);
            }
        }
    }
}
