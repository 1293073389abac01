using System;
using FENLETRA.UnityADS;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's one scene and its prefabs, built as Unity would load them: under inactive roots that are
/// then activated, with only the objects and components the scripts find or get.
/// </summary>
public static class Scene
{
    private const float CellSize = 80f;

    public static void Build()
    {
        GameObject resources = Root("Resources");
        GameObject prefabs = Add(resources, "Prefabs");
        GameObject cellGrid = Add(prefabs, "CellGridPrefab", typeof(UIGrid), typeof(RotateControllerBRIVATIA));
        cellGrid.GetComponent<UIGrid>().cellWidth = CellSize;
        cellGrid.GetComponent<UIGrid>().cellHeight = CellSize;
        Add(prefabs, "CellPrefab", typeof(UISprite), typeof(Cell), typeof(Collider)).GetComponent<Collider>().size = new Vector3(CellSize, CellSize, 0f);
        GameObject minLevel = Add(prefabs, "MinLevel", typeof(UISprite), typeof(UIButton), typeof(MinLevel));
        Add(minLevel, "Label", typeof(UILabel));
        GameObject bullet = Add(Add(resources, "ShootingObject"), "Bullet", typeof(UISprite), typeof(Collider), typeof(BulletController));
        bullet.tag = "Bullet";
        bullet.GetComponent<UISprite>().spriteName = "子弹";
        bullet.GetComponent<Collider>().size = new Vector3(16f, 16f, 0f);

        GameObject loadLevelData = Root("LoadLevelData", typeof(LoadLevelData));
        GameObject bgm = Root("BGM", typeof(AudioSource), typeof(PlayBGM));

        GameObject canvas = Root("Canvas");
        GameObject adButton = Add(canvas, "ADBtn", typeof(Button), typeof(UnityAd));
        GameObject informationBox = Add(canvas, "InformationBox", typeof(InformationBox));
        informationBox.GetComponent<InformationBox>().InformationText = Add(informationBox, "Text", typeof(Text)).GetComponent<Text>();
        informationBox.SetActive(false);
        UnityAd unityAd = adButton.GetComponent<UnityAd>();
        unityAd.gameId = "1000000";
        unityAd.todayName = "UnityAdToday";
        unityAd.adCount = "UnityAdCount";
        unityAd.informationBox = informationBox.GetComponent<InformationBox>();
        Add(canvas, "Banner", typeof(UnityAd_Banner));

        GameObject uiRoot = Root("UI Root");
        uiRoot.transform.localScale = new Vector3(1f / 360f, 1f / 360f, 1f / 360f);

        GameObject gamePanel = Add(uiRoot, "GamePanel", typeof(GamePage), typeof(GameController));
        Add(gamePanel, "LeftBtn", typeof(UIButton));
        Add(gamePanel, "RightBtn", typeof(UIButton));
        Add(gamePanel, "ReturnBtn", typeof(UIButton));
        Add(Add(gamePanel, "DES", typeof(UISprite)), "des", typeof(UILabel));
        Add(gamePanel, "StepLabel", typeof(UILabel));
        Add(gamePanel, "LevelIDLabel", typeof(UILabel));
        Add(gamePanel, "LevelTypeSprite", typeof(UISprite));

        GameObject menuPanel = Add(uiRoot, "MenuPanel", typeof(MenuPage));
        Add(menuPanel, "TitleBG", typeof(UISprite));
        Add(menuPanel, "StartGameBtn", typeof(UIButton));
        Add(menuPanel, "IntroductionBtn", typeof(UIButton));
        Add(menuPanel, "ExitBtn", typeof(UIButton));

        GameObject levelPanel = Add(uiRoot, "LevelPanel", typeof(UILevelPage));
        for (int i = 1; i <= 4; i++)
        {
            Add(levelPanel, "MAMO_" + i, typeof(UISprite));
        }
        for (LevelType levelType = LevelType.VERY_EASY; levelType <= LevelType.VERY_HARD; levelType++)
        {
            GameObject maxLevel = Add(levelPanel, levelType.ToString(), typeof(MaxLevel));
            maxLevel.GetComponent<MaxLevel>().levelType = levelType;
            Add(maxLevel, "LevelSprite", typeof(UISprite));
            UIGrid levelGrid = Add(maxLevel, "LevelGrid", typeof(UIGrid)).GetComponent<UIGrid>();
            levelGrid.maxPerLine = 7;
            levelGrid.cellWidth = 100f;
            levelGrid.cellHeight = 100f;
        }
        Add(levelPanel, "LeftArrowBtn", typeof(UIButton));
        Add(levelPanel, "RightArrowBtn", typeof(UIButton));
        Add(levelPanel, "ReturnBtn", typeof(UIButton));

        GameObject winBG = Add(Add(uiRoot, "WinPanel", typeof(WinPage)), "WinBG");
        Add(winBG, "TitleText", typeof(UILabel));
        Add(winBG, "MenuBtn", typeof(UIButton));
        Add(winBG, "NextBtn", typeof(UIButton));

        GameObject loseBG = Add(Add(uiRoot, "LosePanel", typeof(LosePage)), "WinBG");
        Add(loseBG, "MenuBtn", typeof(UIButton));
        Add(loseBG, "ResetBtn", typeof(UIButton));

        GameObject introductionPanel = Add(uiRoot, "IntroductionPanel", typeof(IntroductionPage));
        Add(introductionPanel, "CloseBtn", typeof(UIButton));
        Add(introductionPanel, "DSBtn", typeof(UIButton));
        GameObject dsbg = Add(introductionPanel, "DSBG", typeof(DSBG));
        Add(dsbg, "CloseBtn", typeof(UIButton));
        dsbg.SetActive(false);

        uiRoot.AddComponent<UIManager>();

        foreach (GameObject root in new[] { loadLevelData, bgm, canvas, uiRoot })
        {
            root.SetActive(true);
        }
    }

    private static GameObject Root(string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        foreach (Type component in components)
        {
            go.AddComponent(component);
        }
        return go;
    }

    private static GameObject Add(GameObject parent, string name, params Type[] components)
    {
        GameObject go = Root(name, components);
        go.transform.SetParent(parent.transform, false);
        go.SetActive(true);
        return go;
    }
}
