/// <summary>
/// Static read-only properties, each returning a fixed identifier string for one achievement, plus
/// one leaderboard. Callers use these properties instead of repeating the literals, so changing an
/// identifier only means changing its getter here.
/// </summary>
public class EAchieventsIds
{
	public static string achievement_rabbit_supermegaproducer
	{
		get { return "ACHIEVEMENT_RABBIT_SUPERMEGAPRODUCER_ID"; }
	}

	public static string achievement_farmer_beginner
	{
		get { return "ACHIEVEMENT_FARMER_BEGINNER_ID"; }
	}

	public static string achievement_more_rabbits
	{
		get { return "ACHIEVEMENT_MORE_RABBITS_ID"; }
	}

	public static string achievement_rabbit_producer
	{
		get { return "ACHIEVEMENT_RABBIT_PRODUCER_ID"; }
	}

	public static string achievement_incredible_population
	{
		get { return "ACHIEVEMENT_INCREDIBLE_POPULATION_ID"; }
	}

	public static string achievement_rabbit_gigaproducer
	{
		get { return "ACHIEVEMENT_RABBIT_GIGAPRODUCER_ID"; }
	}

	public static string achievement_earn_1_million_rabbits
	{
		get { return "ACHIEVEMENT_EARN_1_MILLION_RABBITS_ID"; }
	}

	public static string achievement_advanced_farmer
	{
		get { return "ACHIEVEMENT_ADVANCED_FARMER_ID"; }
	}

	public static string achievement_farm_builder
	{
		get { return "ACHIEVEMENT_FARM_BUILDER_ID"; }
	}

	public static string achievement_rabbit_megaproducer
	{
		get { return "ACHIEVEMENT_RABBIT_MEGAPRODUCER_ID"; }
	}

	/// <summary>
	/// The only leaderboard identifier here; every other property names an achievement.
	/// </summary>
	public static string leaderboard_top_carrots_per_second
	{
		get { return "LEADERBOARD_TOP_CARROTS_PER_SECOND_ID"; }
	}

	public static string achievement_advanced_manufacturer
	{
		get { return "ACHIEVEMENT_ADVANCED_MANUFACTURER_ID"; }
	}
}
