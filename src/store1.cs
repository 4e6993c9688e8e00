/*
 * Shows a Back button, laid out on a 1024x768 reference and scaled to the real screen, that loads
 * the map scene when clicked.
 */
using UnityEngine;
[System.Serializable]
public class store1 : MonoBehaviour
{
    [System.NonSerialized]
    public static float customWidth = 1024;

    //custom screen height
    [System.NonSerialized]
    public static float customHeight = 768;

    public static Rect scaledRect(float x, float y, float width, float height)
    {
            x = (x * Screen.width) / customWidth;
            y = (y * Screen.height) / customHeight;
            width = (width * Screen.width) / customWidth;
            height = (height * Screen.height) / customHeight;
            Rect r = new Rect(x, y, width, height);
        return r;

    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnGUI()
    {
        // On a 1280x720 screen this rect becomes (1092.5, 579.375) with size 125x93.75, since
        // width scales by 1.25 and height by 0.9375.
        if (GUI.Button(scaledRect(customWidth - 150, customHeight - 150, 100, 100), "Back"))
            Application.LoadLevel("map");


    }
}
