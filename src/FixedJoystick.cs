/*
 * Joystick subclass with no members of its own, using Joystick's behaviour unchanged.
 */
using UnityEngine;

public class FixedJoystick : Joystick
{
}
