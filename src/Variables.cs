/// <summary>
/// Game-wide flags and counters as static fields; the mode starts as mission mode.
/// </summary>
public static class Variables {

	public enum ModeType {
		MISSIONMODE,
		FREEMODE
	}

	public static bool isLevelSkippedFromGameplay;
	public static bool isHumanArea;
	public static int currentMissionCount;
	public static ModeType currentModeType = ModeType.MISSIONMODE;
}
