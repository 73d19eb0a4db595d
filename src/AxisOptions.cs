/// <summary>
/// Lists three axis choices: both axes, horizontal only, vertical only.
/// </summary>
public enum AxisOptions
{
    Both,
    Horizontal,
    Vertical
}
