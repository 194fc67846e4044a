using UnityEngine;

/// <summary>
/// Squeezes one axis of this object so the UI keeps its aspect when the two AdjustGui scales
/// differ.
/// </summary>
public class SFY : MonoBehaviour 
{
    void Start()
    {
        Vector3 localScale;
        if (AdjustGui.xScale > AdjustGui.yScale)
        {
            localScale = transform.localScale;
            // The 800s cancel, so x is multiplied by yScale/xScale, as y is below.
            localScale.x *= 800f / AdjustGui.xScale  * AdjustGui.yScale / 800f;
        }
        else
        {
            localScale = transform.localScale;
            // Here the 480s cancel and y is multiplied by xScale/yScale.
            localScale.y *= 480f / AdjustGui.yScale * AdjustGui.xScale / 480f;
        }
        transform.localScale = localScale;
    }
    void Update () 
    {
	}
}
