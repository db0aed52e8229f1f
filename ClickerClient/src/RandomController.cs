using System.Collections.Generic;
using UnityEngine;

public class RandomController
{
	public class RandomItemBase
	{
		public int id;
		public float chance;
	}

	public class RandomItem : RandomItemBase
	{
		public RandomItem(int id, float chance)
		{
			this.id = id;
			this.chance = chance;
		}
	}

	/// <summary>
	/// Picks an item with odds proportional to its chance; chances of 0 or less never win. Chances
	/// 1, 3 give the second item three times in four. Null when the list has no positive chance.
	/// </summary>
	public static void GetRandomItemByChance(List<RandomItemBase> items, out RandomItemBase result)
	{
		result = null;

		float total = 0;
		foreach (RandomItemBase item in items)
		{
			if (item.chance > 0)
				total += item.chance;
		}

		if (total <= 0)
			return;

		float value = Random.Range(0f, total);
		foreach (RandomItemBase item in items)
		{
			if (item.chance <= 0)
				continue;

			result = item;
			value -= item.chance;
			if (value < 0)
				return;
		}
	}
}
