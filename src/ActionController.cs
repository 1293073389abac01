/*
 * Static callbacks raised when a right or left rotation finishes.
 */
using UnityEngine;

public class ActionController
{
    public static System.Action OnRightRotateEndAction;

    public static System.Action OnLeftRotateEndAction;
}
