using UnityEngine;

/// <summary>
/// The fire button: while it is held, the player's weapon fires.
/// </summary>
public class FireBtnClick : MonoBehaviour {

    public static bool bPressedFireBtn;

    public void OnPress(bool isPressed)
    {
        bPressedFireBtn = isPressed;
    }
}
