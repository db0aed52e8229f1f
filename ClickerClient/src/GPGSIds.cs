/// <summary>
/// Holds compile-time string identifiers for eleven achievements and one leaderboard, each as a
/// public constant so callers pass a named field rather than repeating the raw string. Because
/// these are const, C# copies their values into the calling code at compile time, so changing one
/// needs every assembly that uses it to be rebuilt.
/// </summary>
public static class GPGSIds {
    public const string achievement_rabbit_supermegaproducer = "ACHIEVEMENT_ID_PLACEHOLDER_01";
    public const string achievement_farmer_beginner = "ACHIEVEMENT_ID_PLACEHOLDER_02";
    public const string achievement_more_rabbits = "ACHIEVEMENT_ID_PLACEHOLDER_03";
    public const string achievement_rabbit_producer = "ACHIEVEMENT_ID_PLACEHOLDER_04";
    public const string achievement_incredible_population = "ACHIEVEMENT_ID_PLACEHOLDER_05";
    public const string achievement_rabbit_gigaproducer = "ACHIEVEMENT_ID_PLACEHOLDER_06";
    public const string achievement_earn_1_million_rabbits = "ACHIEVEMENT_ID_PLACEHOLDER_07";
    public const string achievement_advanced_farmer = "ACHIEVEMENT_ID_PLACEHOLDER_08";
    public const string achievement_farm_builder = "ACHIEVEMENT_ID_PLACEHOLDER_09";
    public const string achievement_rabbit_megaproducer = "ACHIEVEMENT_ID_PLACEHOLDER_10";
    public const string leaderboard_top_carrots_per_second = "LEADERBOARD_ID_PLACEHOLDER_01";
    public const string achievement_advanced_manufacturer = "ACHIEVEMENT_ID_PLACEHOLDER_11";
}
