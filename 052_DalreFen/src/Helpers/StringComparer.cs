/*
 * Edit-distance helpers for fuzzy string matching.
 */
using System;

namespace DalreFen.Helpers
{
	public class StringComparer
	{
		public static int LevenshteinDistance(string source, string target)
		{
			if (source == target)
				return 0;
			if (source.Length == 0)
				return target.Length;
			if (target.Length == 0)
				return source.Length;

			// Keeps only two rows of the distance matrix, so memory grows with the target length
			// alone; v0 holds the previous row and v1 the current one.
			int[] v0 = new int[target.Length + 1];
			int[] v1 = new int[target.Length + 1];

			for (int i = 0; i < v0.Length; i++)
				v0[i] = i;

			for (int i = 0; i < source.Length; i++)
			{
				v1[0] = i + 1;

				for (int j = 0; j < target.Length; j++)
				{
					int cost = (source[i] == target[j]) ? 0 : 1;
					v1[j + 1] = Math.Min(v1[j] + 1, Math.Min(v0[j + 1] + 1, v0[j] + cost));
				}

				for (int j = 0; j < v0.Length; j++)
					v0[j] = v1[j];
			}

			return v1[target.Length];
		}

		public static double CalculateSimilarity(string source, string target)
		{
			if ((source == null) || (target == null)) return 0.0;
			if ((source.Length == 0) || (target.Length == 0)) return 0.0;
			if (source == target) return 1.0;

			int dist = LevenshteinDistance(source, target);
			double length = Math.Max(source.Length, target.Length);

			// Similarity is one minus the distance over the longer length: "kitten" vs "sitting"
			// has distance 3, giving 1 - 3/7 ≈ 0.571. Null or empty input, even two empty strings,
			// gives 0.
			return (1.0 - dist / length);
		}
	}
}
