/// <summary>
/// Defines enumerations with explicit integer values for logged application events, user account
/// kinds, sound clips, technology factors and targets, time formats, shared images, window and
/// booster states, trigger sounds, game screens and sharing windows.
/// </summary>
public enum ELogOperation {
	none = 0,
	application_start = 1,
	application_quit = 2,
	application_pause = 3,
	application_restore = 4,
	application_load_level = 5
}

public enum ELogWindow {
	none = 0
}

public enum EUserType {
	indefinite = 0,
	fake_user = 1,
	google_play_user = 2,
	apple_game_center_user = 3,
	vk_user = 4,
	ok_user = 5,
	fb_user = 6
}

public enum EClipType {
	none = 0,
	rabbit_collect = 1,
	rabbit_spawn = 2,
	technology_upgrade = 3
}

/// <summary>
/// Values start at 1, so a default or zero value matches neither member.
/// </summary>
public enum ETechnologyFactorType {
	multiplier = 1,
	summand = 2
}

public enum ETechnologyFactorTargetType {
	carrots_per_sec = 1,
	exchange_carrot_vs_rabbit = 2,
	carrots_per_click = 3,
	technology_addon = 4
}

public enum ETimeFormat {
	with_unit_of_measurement = 1,
	dots_separator = 2
}

/// <summary>
/// Location images run from 1 for level 2 up to 9 for level 10, and mutation images continue from
/// 10 for level 2 up to 19 for level 11. Each location value is its level minus one, and each
/// mutation value is its level plus eight.
/// </summary>
public enum ESharedImage {
	None = 0,
	location_level_2 = 1,
	location_level_3 = 2,
	location_level_4 = 3,
	location_level_5 = 4,
	location_level_6 = 5,
	location_level_7 = 6,
	location_level_8 = 7,
	location_level_9 = 8,
	location_level_10 = 9,
	mutation_level_2 = 10,
	mutation_level_3 = 11,
	mutation_level_4 = 12,
	mutation_level_5 = 13,
	mutation_level_6 = 14,
	mutation_level_7 = 15,
	mutation_level_8 = 16,
	mutation_level_9 = 17,
	mutation_level_10 = 18,
	mutation_level_11 = 19
}

public enum EWindowState {
	opening = 0,
	opened = 1,
	closing = 2,
	closed = 3
}

public enum ETemporaryBoosterState {
	idle = 1,
	use = 3
}

public enum TriggerSoundType {
	none = 0,
	rabbit = 1,
	default_button_click = 2,
	time_machine_button_click = 3
}

public enum GameState {
	start_screen = 1,
	main_game = 2,
	mini_game = 3
}

public enum SharingWindowType {
	new_level = 1,
	new_mutation = 2
}
