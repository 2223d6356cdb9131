/*
 * Static helpers turn a button size, a page resolution and a screen minimum into a scale value
 * stored in zval. buttoncalculations runs the steps in the order each later one needs.
 */
using UnityEngine;

public class guiControl : MonoBehaviour {

    public static float zval,xval,xdashval,ydashval,buttonwidth,buttonheight,pageres,minscreen;

	public static void xfun(float buttonwidth,float buttonheight)
    {
        xval = buttonwidth / buttonheight;
    }

    public static void xdashfun(float buttonwidth,float pageres,float minscreen)
    {
        xdashval = (buttonwidth * minscreen) / pageres;
    }

    public static void ydashfun(float minscreen,float xdashval)
    {
        ydashval = minscreen/ xdashval;
    }

    public static void zfun()
    {
        zval = xval * ydashval;
    }

    /// <summary>
    /// Example: width 200, height 100, pageres 800 and minscreen 400 give xval 2, xdashval 100,
    /// ydashval 4 and zval 8. A zero height or a zero xdashval gives infinity or NaN.
    /// </summary>
    public static void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
    {
        xfun(buttonwidth, buttonheight);
        xdashfun(buttonwidth, pageres, minscreen);
        ydashfun(minscreen, xdashval);
        zfun();
    }

    void Start()
    {
        
    }

	// Update is called once per frame
	void Update () {
	
	}
}
