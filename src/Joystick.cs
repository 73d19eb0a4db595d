using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// An on-screen stick on its own RectTransform: a touch and drag in the background gives
/// Horizontal and Vertical, each in -1..1.
/// </summary>
public class Joystick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public float Horizontal { get { return input.x; } }
    public float Vertical { get { return input.y; } }

    public AxisOptions axisOptions = AxisOptions.Both;
    public RectTransform background;

    private RectTransform baseRect;
    private Vector2 input = Vector2.zero;

    protected virtual void Start()
    {
        baseRect = GetComponent<RectTransform>();
    }

    public virtual void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        // The pointer's offset from the background's centre, measured in radii.
        Vector2 radius = background.sizeDelta / 2;
        input = (ScreenPointToAnchoredPosition(eventData.position) - background.anchoredPosition) / radius;
        if (axisOptions == AxisOptions.Horizontal)
            input.y = 0;
        if (axisOptions == AxisOptions.Vertical)
            input.x = 0;
        HandleInput(input.magnitude, input.normalized, radius, null);
    }

    public virtual void OnPointerUp(PointerEventData eventData)
    {
        input = Vector2.zero;
    }

    protected Vector2 ScreenPointToAnchoredPosition(Vector2 screenPosition)
    {
        // The canvas is at screen scale, so a point in the joystick's rect is its offset from the rect.
        return screenPosition - baseRect.anchoredPosition;
    }

    protected virtual void HandleInput(float magnitude, Vector2 normalised, Vector2 radius, Camera cam)
    {
        if (magnitude > 1)
            input = normalised;
    }
}
