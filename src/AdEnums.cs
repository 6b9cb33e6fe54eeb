/// <summary>
/// Small value sets for ad requests: gender, horizontal and vertical placement, mockup style,
/// orientation and size, each numbered from zero upward.
/// </summary>
public enum AdGender
{
	UNKNOWN = 0,
	MALE = 1,
	FEMALE = 2,
}

public enum AdHorizontalPosition
{
	CENTER_HORIZONTAL = 0,
	LEFT = 1,
	RIGHT = 2,
}

public enum AdMockupStyle
{
	DARK = 0,
	LIGHT = 1,
}

public enum AdOrientation
{
	HORIZONTAL = 0,
	VERTICAL = 1,
}

public enum AdSize
{
	BANNER = 0,
	IAB_MRECT = 1,
	IAB_BANNER = 2,
	IAB_LEADERBOARD = 3,
	SMART_BANNER = 4,
}

public enum AdVerticalPosition
{
	CENTER_VERTICAL = 0,
	TOP = 1,
	BOTTOM = 2,
}
