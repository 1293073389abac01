using UnityEngine;

/// <summary>
/// 旋转控制器
/// </summary>
public class RotateControllerBRIVATIA : MonoBehaviour {
    /// <summary>
    /// 是否开始旋转
    /// </summary>
    private bool isStartRotate;

    /// <summary>
    /// 是否右旋转
    /// </summary>
    private bool isRightRotate;

	/// <summary>
	/// 旋转的角度
	/// </summary>
	private float rotationAngle;

    /// <summary>
    /// 最小距离（中间量，用来判断是否旋转到位）
    /// </summary>
    private float minDistance;

    /// <summary>
    /// 速度
    /// </summary>
    private float rotateSpeed = 6.0f;

	/// <summary>
	/// 旋转后的四元素
	/// </summary>
	private Quaternion quaternion = new Quaternion();

    /// <summary>
    /// 旋转后的角度
    /// </summary>
    private Vector3 angleAfterRotation = Vector3.zero;

    private void Update()
    {
        if (isStartRotate)
        {
            // Each frame this moves a fraction of the remaining arc, so it eases out and never
            // lands exactly, hence the snap below.
            transform.rotation = Quaternion.Slerp(transform.rotation, quaternion, rotateSpeed * Time.deltaTime);
            // The target can be negative or past 360 while the read-back angle is 0 to 360, so the
            // gap is taken the short way round.
            minDistance = Mathf.Abs(Mathf.DeltaAngle(transform.localEulerAngles.z, angleAfterRotation.z));
            // Any gap under 2 degrees ends the turn, an exact landing after a slow frame included.
            if (minDistance < 2)
            {
                // Snapping keeps the board on exact multiples of 90 across turns.
                transform.localEulerAngles = angleAfterRotation;
                if (isRightRotate)
                {
                    if (ActionController.OnRightRotateEndAction != null)
                    {
                        ActionController.OnRightRotateEndAction();
                    }
                }
                else
                {
                    if (ActionController.OnLeftRotateEndAction != null)
                    {
                        ActionController.OnLeftRotateEndAction();
                    }
                }
                // This is cleared after the callback, so a StartRotate call made inside the
                // callback stops at once.
                isStartRotate = false;
            }
        }
    }

    /// <summary>
    /// 开始旋转
    /// </summary>
    /// <param name="isRightRotate">是否右旋转</param>
    public void StartRotate(bool isRightRotate = true)
    {
        isStartRotate = true;
        this.isRightRotate = isRightRotate;
        rotationAngle = isRightRotate ? -90 : 90;
        // The target is taken from the current angle, so a call mid-turn adds 90 to the partly
        // turned pose.
        angleAfterRotation = transform.localEulerAngles + new Vector3(0, 0, rotationAngle);
        quaternion = Quaternion.Euler(angleAfterRotation);
    }
}
