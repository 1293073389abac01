// Stand-in for the NGUI widgets the scripts use: UISprite, UILabel, UIButton, EventDelegate, UIGrid,
// NGUITools and TweenPosition.
using System.Collections.Generic;
using UnityEngine;

public class UISprite : MonoBehaviour
{
    public string spriteName;
}

public class UILabel : MonoBehaviour
{
    public string text;
}

public class EventDelegate
{
    public delegate void Callback();

    private readonly Callback callback;

    public EventDelegate(Callback call)
    {
        callback = call;
    }

    public void Execute()
    {
        callback();
    }
}

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    public bool isEnabled = true;

    /// <summary>A click from the host: runs the onClick delegates while the button is enabled.</summary>
    public void Click()
    {
        if (isEnabled)
        {
            foreach (EventDelegate handler in onClick.ToArray())
            {
                handler.Execute();
            }
        }
    }
}

public class UIGrid : MonoBehaviour
{
    public int maxPerLine;
    public float cellWidth;
    public float cellHeight;
    public bool repositionNow;

    /// <summary>Lays out the active children row by row, maxPerLine to a row, in child order.</summary>
    public void Reposition()
    {
        repositionNow = false;
        int index = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (child.gameObject.activeSelf)
            {
                child.localPosition = new Vector3(index % maxPerLine * cellWidth, -(index / maxPerLine) * cellHeight, 0f);
                index++;
            }
        }
    }
}

public static class NGUITools
{
    /// <summary>A copy of prefab under parent at local position zero, with no rotation and scale one.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab, parent.transform);
        go.layer = parent.layer;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        return go;
    }
}

public class TweenPosition : MonoBehaviour
{
    public Vector3 from;
    public Vector3 to;
    public float duration;
    private float elapsed;
    private readonly List<EventDelegate> onFinished = new List<EventDelegate>();

    /// <summary>Moves go's localPosition from where it is to pos over duration seconds.</summary>
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tween = go.GetComponent<TweenPosition>();
        if (tween == null)
        {
            tween = go.AddComponent<TweenPosition>();
        }
        tween.from = go.transform.localPosition;
        tween.to = pos;
        tween.duration = duration;
        tween.elapsed = 0f;
        tween.enabled = true;
        return tween;
    }

    public void AddOnFinished(EventDelegate.Callback del)
    {
        onFinished.Add(new EventDelegate(del));
    }

    private void Update()
    {
        elapsed += Time.deltaTime;
        transform.localPosition = Vector3.Lerp(from, to, elapsed / duration);
        if (elapsed >= duration)
        {
            enabled = false;
            EventDelegate[] finished = onFinished.ToArray();
            onFinished.Clear();
            foreach (EventDelegate handler in finished)
            {
                handler.Execute();
            }
        }
    }
}
