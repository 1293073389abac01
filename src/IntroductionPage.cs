/*
 * Introduction page with a close button that returns to the menu and a button that opens the DSBG
 * panel. That button stays hidden until GameManager.Instance.IsMaWo is true.
 */
using UnityEngine;

public class IntroductionPage : UIPage
{
    private UIButton CloseBtn;
    private UIButton DSBtn;
    private GameObject DSBG;
    void Start()
    {
        CloseBtn = transform.Find("CloseBtn").GetComponent<UIButton>();
        CloseBtn.onClick.Add(new EventDelegate(OnCloseBtnClick));
        DSBG = transform.Find("DSBG").gameObject;

        DSBtn = transform.Find("DSBtn").GetComponent<UIButton>();
        DSBtn.onClick.Add(new EventDelegate(OnDSBtnClick));
        // Hidden by default, and shown only when IsMaWo is set.
        DSBtn.gameObject.SetActive(false);
        if (GameManager.Instance.IsMaWo)
        {
            DSBtn.gameObject.SetActive(true);
        }
    }
    private void Update()
    {
        // Polled every frame so the button appears as soon as IsMaWo becomes true while the page
        // is open; nothing here hides it again.
        if (GameManager.Instance.IsMaWo)
        {
            DSBtn.gameObject.SetActive(true);
        }
    }

    private void OnCloseBtnClick()
    {
        UIManager.Instance.ShowOnePage("MenuPanel");
    }

    private void OnDSBtnClick()
    {
        DSBG.SetActive(true);
    }
}
