using UnityEngine;

public class ControllingCameraAspec : MonoBehaviour
{
    public ControllingCameraAspec()
    {
    }

    private void Start()
    {
        // 0.5625 is 9:16 portrait. A 720x1440 screen gives 0.5 / 0.5625 ≈ 0.889, so the view is
        // letterboxed at 88.9% height with a 5.6% band at top and bottom.
        float _targetaspect = 0.5625f;
        float _windowasspect = (float)Screen.width / (float)Screen.height;
        float scaleheight = _windowasspect / _targetaspect;
        Camera _camerour = GetComponent<Camera>();
        if (scaleheight < 1.0f)
        {
            Rect _rect = _camerour.rect;
            _rect.width = 1.0f;
            _rect.height = scaleheight;
            _rect.x = 0;
            _rect.y = (1.0f - scaleheight) / 2.0f;

            _camerour.rect = _rect;
        }
        else
        {
            // On wider screens the view is pillarboxed instead: a 1.0 screen ratio keeps 56.25% of
            // the width, centred.
            float scalewidth = 1.0f / scaleheight;

            Rect rect = _camerour.rect;
            rect.width = scalewidth;
            rect.height = 1.0f;
            rect.x = (1.0f - scalewidth) / 2.0f;
            rect.y = 0;

            _camerour.rect = rect;
        }
    }
}
