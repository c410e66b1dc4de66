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

/// <summary>
/// Page state of the main menu (UI_mananger_m). none is the value before any page was shown;
/// None means a page change is running and menu buttons are ignored.
/// </summary>
public enum eMenuState
{
	none = 0,
	None,
	MenuPage,
	ProfilePage,
	Settingspage,
	Store,
	Shop,
	Bikepage,
	Characterpage,
	LevelPage,
	Multiplayer,
	Connect
}

public enum eGameState
{
	MenuState = 0
}

/// <summary>
/// In-game camera view, one per camera zone (the Normalview and Longview..Longview5 tags).
/// </summary>
public enum eInGameCamState
{
	Normalview = 0,
	Longview,
	Longview2,
	Longview3,
	Longview4,
	Longview5
}

/// <summary>
/// Which transform property an ObjectCustom drives along its direction.
/// </summary>
public enum TransformProperty
{
	Position = 0,
	Rotation,
	Scale
}
