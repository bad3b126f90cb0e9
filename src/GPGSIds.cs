/// <summary>
/// String keys for the game's achievements, leaderboard and event, kept as constants so callers
/// pass them to the Social API without retyping the text. Menu reports achievement_start_the_game
/// this way each time Play is pressed.
/// </summary>
public static class GPGSIds {
    public const string achievement_start_the_game = "ACHIEVEMENT_ID_START_THE_GAME";
    public const string achievement_zpzp = "ACHIEVEMENT_ID_ZPZP";
    public const string achievement_high_score = "ACHIEVEMENT_ID_HIGH_SCORE";
    public const string achievement_shopping = "ACHIEVEMENT_ID_SHOPPING";
    public const string achievement_skip_level = "ACHIEVEMENT_ID_SKIP_LEVEL";
    public const string achievement_die_5_times = "ACHIEVEMENT_ID_DIE_5_TIMES";
    public const string leaderboard_pixel_world_the_escape = "LEADERBOARD_ID_PIXEL_WORLD_THE_ESCAPE";
    public const string achievement_hoho = "ACHIEVEMENT_ID_HOHO";
    public const string achievement_die_10_times = "ACHIEVEMENT_ID_DIE_10_TIMES";
    public const string achievement_die_20_times = "ACHIEVEMENT_ID_DIE_20_TIMES";
    public const string achievement_die_50_times = "ACHIEVEMENT_ID_DIE_50_TIMES";
    public const string event_jump_1000_times = "EVENT_ID_JUMP_1000_TIMES";
}
