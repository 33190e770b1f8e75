/*
 * Fits the camera's viewport to a 0.5625 width-to-height ratio at start, centring it with bars on
 * the side that has extra space.
 */
using UnityEngine;

public class ControllingCameraAspec : MonoBehaviour
{
    public ControllingCameraAspec()
    {
    }

    private void Start()
    {
        float targetaspect = 0.5625f;
        float windowaspect = (float)Screen.width / Screen.height;
        float scaleheight = windowaspect / targetaspect;
        Camera thisCamera = GetComponent<Camera>();
        // Example: 1080x2340 gives 0.4615/0.5625 ≈ 0.82, so height 0.82 with y 0.09 and bars above
        // and below; 1536x2048 gives 1.33, so width 0.75 with x 0.125.
        if (scaleheight < 1.0f)
        {
            Rect rect = thisCamera.rect;
            rect.width = 1.0f;
            rect.height = scaleheight;
            rect.x = 0;
            rect.y = (1.0f - scaleheight) / 2.0f;

            thisCamera.rect = rect;
        }
        else
        {
            float scalewidth = 1.0f / scaleheight;

            Rect rect = thisCamera.rect;
            rect.width = scalewidth;
            rect.height = 1.0f;
            rect.x = (1.0f - scalewidth) / 2.0f;
            rect.y = 0;

            thisCamera.rect = rect;
        }
    }
}
