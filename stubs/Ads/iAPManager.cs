// Stand-in for the in-app purchase store: a category is not purchased unless a test adds it to purchasedCategories.
using System.Collections.Generic;
using UnityEngine;

public class iAPManager : MonoBehaviour
{
	public static iAPManager Instance;

	public readonly List<string> purchasedCategories = new List<string>();

	private void Awake()
	{
		Instance = this;
	}

	public bool IsCategoryPurchased(string categoryName)
	{
		return purchasedCategories.Contains(categoryName);
	}
}
