/*
 * Places this object's GUI texture relative to the screen centre, choosing a reference resolution
 * from the main camera's aspect ratio when the object wakes. Awake writes the chosen size into the
 * static customWidth and customHeight, and scaledRect then uses them to map reference coordinates
 * to real pixels.
 */
using System;
using UnityEngine;

[Serializable]
public class sizeScreen1 : MonoBehaviour
{
    /// <summary>
    /// Offset subtracted from the reference centre to place the inset; the first branch uses only
    /// Pos.x and a fixed y.
    /// </summary>
    public Vector2 Pos;
    [NonSerialized]
    public static  float customWidth = 1024;
    [NonSerialized]
    public static  float customHeight = 768;
    /// <summary>
    /// Scales by the ratio of the real screen to the reference size: on a 2048-pixel-wide screen
    /// with customWidth 1024, x 100 becomes 200.
    /// </summary>
    public static Rect scaledRect(float x, float y, float width, float height)
    {
        x = (x * Screen.width) / customWidth;
        y = (y * Screen.height) / customHeight;
        width = (width * Screen.width) / customWidth;
        height = (height * Screen.height) / customHeight;
        Rect r = new Rect(x, y, width, height);
        return r;

    }
    void Awake()
    {

        Camera camera = (Camera)GameObject.FindWithTag("MainCamera").GetComponent(typeof(Camera));
        // Aspects above 1.35 and up to 1.4 match no branch and leave the inset as the scene set
        // it.
        if (camera.aspect <= 1.35f)
        {
            customWidth = 1024;
            customHeight = 768;
            Vector3 newPosistion = transform.position;
            newPosistion.y = .5f;
            transform.position = newPosistion;
            newPosistion = transform.position;
            newPosistion.x = .5f;
            transform.position = newPosistion;
            guiTexture.pixelInset = scaledRect(customWidth / 2-Pos.x,customHeight / 2-759.5f,120,85);
            

        }
        // This range and the one above 1.6 both use a 960x640 reference with a 180x128 inset.
        if (camera.aspect > 1.4f && !(camera.aspect > 1.6f))
        {
            customWidth = 960;
            customHeight = 640;
            Vector3 newPosistion = transform.position;
            newPosistion.y = .5f;
            transform.position = newPosistion;
            newPosistion = transform.position;
            newPosistion.x = .5f;
            transform.position = newPosistion;
            guiTexture.pixelInset = scaledRect(customWidth / 2-Pos.x,customHeight / 2-Pos.y, 180, 128);
           


        }
        if (camera.aspect > 1.6f)
        {
            customWidth = 960;
            customHeight = 640;
            Vector3 newPosistion = transform.position;
            newPosistion.y = .5f;
            transform.position = newPosistion;
            newPosistion = transform.position;
            newPosistion.x = .5f;
            transform.position = newPosistion;
            guiTexture.pixelInset = scaledRect(customWidth / 2 - Pos.x, customHeight / 2 - Pos.y, 180, 128);
        }
    }
    void Update()
    {

    }
}
