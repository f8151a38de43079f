/*
 * Declares the option sets for ad settings: gender, month, banner size, mockup style, orientation
 * and screen placement.
 */
using UnityEngine;

public enum AdGender {
    UNKNOWN,
    MALE,
    FEMALE
}

public enum AdHorizontalPosition {
    CENTER_HORIZONTAL,
    LEFT,
    RIGHT
}

public enum AdMockupStyle	{
    DARK,
    LIGHT
}

/// <summary>
/// No explicit values are given, so JANUARY is 0 and DECEMBER is 11.
/// </summary>
public enum AdMonth {
    JANUARY, FEBRUARY, MARCH, APRIL, MAY, JUNE,
    JULY, AUGUST, SEPTEMBER, OCTOBER, NOVEMBER, DECEMBER
}

public enum AdOrientation {
    HORIZONTAL,
    VERTICAL
}

public enum AdSize	{
    BANNER, IAB_MRECT, IAB_BANNER, IAB_LEADERBOARD, SMART_BANNER
}

public enum AdVerticalPosition {
    CENTER_VERTICAL,
    TOP,
    BOTTOM
}
