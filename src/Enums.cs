using System;

/// <summary>
/// Direction.
/// </summary>
public enum Direction
{
    X = 0,
    Y,
    Z,
    XY,
    YZ,
    XZ,
    XYZ
}

/// <summary>
/// Alert type.
/// </summary>
public enum AlertType
{
    None = 0,
    Quit,
    Rate,
    Share,
	unlockall
}

public enum ButtonFrom
{
    None = 0,
    Left,
    Right,
    Up,
    Down,
    FadeIn,
    FadeOut,
    ScaleIn,
    ScaleOut
}

/// <summary>
/// Chain mode.
/// </summary>
public enum ChainMode
{
	None = 0,
	Queue,
	Random
}

/// <summary>
/// Movement type.
/// </summary>
public enum MovementType
{
	None = 0,
	RotateToAndFro,
	MoveTo,
	Rotate
}

/// <summary>
/// O s notification permission.
/// </summary>
public enum OSNotificationPermission {
	NotDetermined = 0,
	Denied,
	Authorized,
}

public enum ForceTouchState {
	Available,
	Unavailable,
	Unknown,
	IncompatibleOS,
}
