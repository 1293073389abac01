using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FENLETRA.UnityADS;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// The host's part beside the scene: clicks on the buttons that are showing, and the screen as text.
/// It reads the scene only and knows no game rule.
/// </summary>
public static class Host
{
    private static readonly string[] RootNames = { "UI Root", "Canvas" };

    /// <summary>
    /// Clicks the showing button whose object name, path ending (as "DSBG/CloseBtn") or label text is
    /// target; the topmost one where several fit. False when no such button is showing.
    /// </summary>
    public static bool Click(string target)
    {
        GameObject button = Showing().LastOrDefault(go => IsButton(go) && (("/" + PathOf(go)).EndsWith("/" + target) || LabelOf(go) == target));
        if (button == null)
        {
            return false;
        }
        button.GetComponent<UIButton>()?.Click();
        button.GetComponent<Button>()?.Click();
        return true;
    }

    public static string Screen()
    {
        StringBuilder screen = new StringBuilder();
        foreach (Transform panel in Children(GameObject.Find("UI Root")).Where(t => t.gameObject.activeSelf))
        {
            screen.AppendLine("== " + panel.gameObject.name + " ==");
            Describe(panel, screen);
        }
        screen.AppendLine("== Canvas ==");
        Describe(GameObject.Find("Canvas").transform, screen);
        if (Advertisement.Banner.ShownPlacement != null)
        {
            screen.AppendLine("banner: " + Advertisement.Banner.ShownPlacement + " at " + Advertisement.Banner.Position);
        }
        if (EngineLoop.SoundsStarted.Count > 0)
        {
            screen.AppendLine("sounds: " + string.Join(", ", EngineLoop.SoundsStarted.Select(clip => clip.name)));
            EngineLoop.SoundsStarted.Clear();
        }
        return screen.ToString();
    }

    private static void Describe(Transform panel, StringBuilder screen)
    {
        List<string> buttons = new List<string>();
        List<Cell> cells = new List<Cell>();
        int bullets = 0;
        foreach (GameObject go in Showing(panel, go => !IsButton(go)).Skip(1))
        {
            if (IsButton(go))
            {
                bool enabled = go.GetComponent<UIButton>() != null ? go.GetComponent<UIButton>().isEnabled : go.GetComponent<Button>().interactable;
                buttons.Add("[" + (LabelOf(go) ?? go.name) + (enabled ? "" : " (off)") + "]");
            }
            else if (go.GetComponent<Cell>() != null)
            {
                cells.Add(go.GetComponent<Cell>());
            }
            else if (go.tag == "Bullet")
            {
                bullets++;
            }
            else if (!string.IsNullOrEmpty(go.GetComponent<UISprite>()?.spriteName))
            {
                screen.AppendLine(go.name + ": " + go.GetComponent<UISprite>().spriteName);
            }
            string text = go.GetComponent<UILabel>()?.text ?? go.GetComponent<Text>()?.text;
            if (!string.IsNullOrEmpty(text))
            {
                screen.AppendLine(go.name + ": " + text.Replace("\n", " "));
            }
        }
        if (buttons.Count > 0)
        {
            screen.AppendLine(string.Join(" ", buttons));
        }
        float rowY = float.NaN;
        foreach (Cell cell in cells.OrderByDescending(c => Math.Round(c.transform.position.y, 3)).ThenBy(c => c.transform.position.x))
        {
            if (!(Math.Abs(cell.transform.position.y - rowY) <= 0.01f))
            {
                screen.AppendLine(float.IsNaN(rowY) ? "board:" : "");
                rowY = cell.transform.position.y;
            }
            screen.Append(cell.CurrentData);
        }
        if (cells.Count > 0)
        {
            screen.AppendLine();
        }
        if (bullets > 0)
        {
            screen.AppendLine("bullets: " + bullets);
        }
    }

    private static bool IsButton(GameObject go)
    {
        return go.GetComponent<UIButton>() != null || go.GetComponent<Button>() != null;
    }

    private static string LabelOf(GameObject button)
    {
        return Children(button).Select(t => t.GetComponent<UILabel>()?.text).FirstOrDefault(text => text != null);
    }

    private static string PathOf(GameObject go)
    {
        return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
    }

    private static IEnumerable<Transform> Children(GameObject go)
    {
        for (int i = 0; i < go.transform.childCount; i++)
        {
            yield return go.transform.GetChild(i);
        }
    }

    private static IEnumerable<GameObject> Showing()
    {
        return RootNames.Select(GameObject.Find).Where(root => root != null).SelectMany(root => Showing(root.transform, go => true));
    }

    /// <summary>The active objects from t down in order, entering only those that open passes.</summary>
    private static IEnumerable<GameObject> Showing(Transform t, Func<GameObject, bool> open)
    {
        if (!t.gameObject.activeSelf)
        {
            yield break;
        }
        yield return t.gameObject;
        if (open(t.gameObject))
        {
            foreach (Transform child in Children(t.gameObject))
            {
                foreach (GameObject go in Showing(child, open))
                {
                    yield return go;
                }
            }
        }
    }
}
