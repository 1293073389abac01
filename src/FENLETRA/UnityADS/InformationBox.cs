/*
 * Shows a message by writing it into a UI Text and activating this object; nothing in this class
 * hides it again.
 */
using UnityEngine;
using UnityEngine.UI;

namespace FENLETRA.UnityADS
{
    /// <summary>
    /// 信息提示框
    /// </summary>
    public class InformationBox : MonoBehaviour
    {
        /// <summary>
        /// 信息提示标题
        /// </summary>
        public Text InformationText;

        ///<summary>
        ///显示提示框
        /// </summary>
        public void ShowInformationBox(string information)
        {
            InformationText.text = information;
            gameObject.SetActive(true);
        }
    }
}
