/*
 * Central page switcher. Awake collects six child pages by name, Start shows only the main menu,
 * and other classes switch pages through Instance. ShowPage either replaces or overlays the
 * current page, while ShowOnePage shows one page and hides every other. Both then call
 * Resources.UnloadUnusedAssets.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIManager : MonoBehaviour
{
    //获取自身的引用，以便在其他类进行访问
    public static UIManager Instance = null;
 
    private UIPage currentPage;//当前处于显示的界面
    private List<UIPage> uiPages = new List<UIPage>();

    private void Awake()
    {
        // Pages must be children with these exact names, because GetUIPage and ShowOnePage match
        // on the GameObject name.
        Instance = this;
        UIPage tempPage = null;
        tempPage = transform.Find("GamePanel").GetComponent<UIPage>();
        uiPages.Add(tempPage);//将GamePanel存储到集合

        tempPage = transform.Find("MenuPanel").GetComponent<UIPage>();
        uiPages.Add(tempPage);//将MenuPanel存储到集合

        tempPage = transform.Find("LevelPanel").GetComponent<UIPage>();
        uiPages.Add(tempPage);//将LevelPanel存储到集合

        tempPage = transform.Find("WinPanel").GetComponent<UIPage>();
        uiPages.Add(tempPage);

        tempPage = transform.Find("LosePanel").GetComponent<UIPage>();
        uiPages.Add(tempPage);

        tempPage = transform.Find("IntroductionPanel").GetComponent<UIPage>();
        uiPages.Add(tempPage);
    }

    private void Start()
    {
        //默认显示主菜单界面
        ShowOnePage("MenuPanel");
    }

    #region Optional功能函数
    /// <summary>
    /// 显示某一界面，可根据参数决定是否隐藏当前显示的界面
    /// </summary>
    /// <param name="pageName">要显示的界面名</param>
    /// <param name="hideOldPage">是否隐藏当前显示的界面</param>
    /// <returns>当前显示的界面</returns>

    public UIPage ShowPage(string pageName, bool hideOldPage = true)
    {
        // With hideOldPage false, as the bullet hit uses it, the old page stays visible under the
        // new one, but currentPage now tracks only the new one.
        if (hideOldPage && currentPage != null)
        {
            currentPage.HideThis();
        }
        //获取要显示的界面并设为当前界面
        currentPage = GetUIPage(pageName);
        // An unknown name makes GetUIPage return null, and this call then throws.
        currentPage.ShowThis();
        //释放不再使用的资源
        Resources.UnloadUnusedAssets();
        return currentPage;
    }

    public UIPage ShowOnePage(string pageName)
    {
        // Every listed page other than the match gets HideThis. With no match, nothing is shown
        // and currentPage keeps its previous value.
        foreach (UIPage page in uiPages)
        {
            if (page.gameObject.name.Equals(pageName))
            {
                currentPage = page;
                currentPage.ShowThis();
            }
            else
            {
                page.HideThis();
            }
        }
        Resources.UnloadUnusedAssets();
        return currentPage;
    }

    /// <summary>
    /// Linear search over the collected pages; returns the first page whose GameObject name
    /// matches, or null.
    /// </summary>
    public UIPage GetUIPage(string pageName)
    {
        foreach (UIPage page in uiPages)
        {
            if (page.gameObject.name.Equals(pageName))
            {
                return page;
            }
        }
        return null;
    }
    #endregion
}
