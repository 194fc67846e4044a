/*
 * Rescales every GUITexture tagged GUI from an 800x480 reference layout to the current screen in
 * Awake, and exposes the two scale factors as statics for other scripts to read.
 */
using UnityEngine;

public class AdjustGui : MonoBehaviour {

    public static float xScale;
    public static float yScale;
	// Use this for initialization
	void Awake () {
		
		xScale = Screen.width /800.0f;
		yScale = Screen.height /480.0f;
		
        
        GameObject[] gos = GameObject.FindGameObjectsWithTag("GUI");
		
		foreach ( GameObject go in gos)
		{
			GUITexture gt = go.GetComponent<GUITexture>();
			
			if (gt)
				AdjustGuiTexture(gt);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void AdjustGuiTexture(GUITexture guiTexture)
	{
		Rect rt = guiTexture.pixelInset;
		
        bool hasEnName = guiTexture.name.StartsWith("Arm");
        
        // Square insets and names starting with Arm use xScale for height too, so they keep their
        // aspect ratio; e.g. a 64x64 inset at xScale 2 becomes 128x128.
        if (rt.width == rt.height || hasEnName)
        {
            rt.height = rt.height * xScale;
        }
        else
        {
            rt.height = rt.height * yScale;
        }
        
		rt.x = rt.x * xScale;
        rt.y = rt.y * yScale;
        
		rt.width = rt.width * xScale;
		
		if(rt.width < 1)
		{
			rt.width = 1;
		}
		
		if (rt.height < 1)
		{
			rt.height = 1;
		}
		
		
		guiTexture.pixelInset = rt;
	}
}
