/*
 * Shows or hides this page's GameObject by toggling its active state; subclasses may override
 * either call.
 */
using UnityEngine;

public class UIPage : MonoBehaviour
{
    public virtual void ShowThis()
    {
        gameObject.SetActive(true);
    }

    public virtual void HideThis()
    {
        gameObject.SetActive(false);
    }
}
