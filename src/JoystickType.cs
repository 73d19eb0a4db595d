/// <summary>
/// Enumerates three joystick kinds in order: Fixed, Floating and Dynamic.
/// </summary>
public enum JoystickType
{
    Fixed,
    Floating,
    Dynamic
}
