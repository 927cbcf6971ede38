/*
 * Small collection helpers: PGEach and PGDEach call an action per element, PGAny and
 * PGLastOrDefault forward to LINQ, and PGShuffle reorders a list in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public static class PGIEnumerableExt {

	public static void PGEach<T>(this IEnumerable<T> source, Action<T> action){
		foreach(T item in source)
			action(item);
	}

	public static void PGDEach<TKey, TValue>(this IDictionary<TKey, TValue> source, Action<KeyValuePair<TKey, TValue>> action){
		foreach(KeyValuePair<TKey, TValue> item in source)
			action(item);
	}

	public static bool PGAny<T>(this IEnumerable<T> source){
		return source.Any();
	}

	public static T PGLastOrDefault<T>(this IEnumerable<T> source){
		return source.LastOrDefault();
	}

	/// <summary>
	/// Shuffles the list in place.
	/// </summary>
	public static void PGShuffle<T>(this IList<T> list){
		// Each slot from the end swaps with a random slot at or below it; Range excludes its upper
		// bound, hence i + 1, and lists of zero or one item are left untouched.
		for(int i = list.Count - 1; i > 0; i--){
			int j = UnityEngine.Random.Range(0, i + 1);
			T tmp = list[i];
			list[i] = list[j];
			list[j] = tmp;
		}
	}
}
