/*
 * Hides its own panel when the child CloseBtn is clicked.
 */
using UnityEngine;

public class DSBG : MonoBehaviour
{

    private UIButton CloseBtn;

    private void OnEnable()
    {
        // The null check keeps repeated enables from adding the click handler more than once.
        if (CloseBtn == null)
        {
            CloseBtn = transform.Find("CloseBtn").GetComponent<UIButton>();
            CloseBtn.onClick.Add(new EventDelegate(OnCloseBtnClick));
        }
    }

    private void OnCloseBtnClick()
    {
        this.gameObject.SetActive(false);
    }
}
