/// <summary>
/// Holds string constants used as achievement and leaderboard identifiers for Social calls;
/// _Leaderboard passes achievement_game_start to Social.ReportProgress. The constants are
/// compile-time values, so callers embed them, and a change needs a rebuild of each caller. The
/// double underscore in achievement_level__30_unlocked is part of the name, and every reference
/// must match it.
/// </summary>
public static class GPGSIds 
{
	public const string achievement_level_50_unlocked = "ACHIEVEMENT_LEVEL_50_UNLOCKED_ID";
	public const string achievement_level_20_unlocked = "ACHIEVEMENT_LEVEL_20_UNLOCKED_ID";
	public const string leaderboard_highest_level = "LEADERBOARD_HIGHEST_LEVEL_ID";
	public const string achievement_level_5_unlocked = "ACHIEVEMENT_LEVEL_5_UNLOCKED_ID";
	public const string achievement_first_win = "ACHIEVEMENT_FIRST_WIN_ID";
	public const string achievement_level_40_unlocked = "ACHIEVEMENT_LEVEL_40_UNLOCKED_ID";
	public const string achievement_level_45_unlocked = "ACHIEVEMENT_LEVEL_45_UNLOCKED_ID";
	public const string achievement_first_blood = "ACHIEVEMENT_FIRST_BLOOD_ID";
	public const string achievement_level__30_unlocked = "ACHIEVEMENT_LEVEL_30_UNLOCKED_ID";
	public const string achievement_level_10_unlocked = "ACHIEVEMENT_LEVEL_10_UNLOCKED_ID";
	public const string achievement_game_start = "ACHIEVEMENT_GAME_START_ID";
	public const string achievement_level_49_unlocked = "ACHIEVEMENT_LEVEL_49_UNLOCKED_ID";
}
