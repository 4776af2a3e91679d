using UnityEngine;

/// <summary>
/// Achievement counts, saved per achievement and reported to the achievements service.
/// </summary>
public class Logs {

	/// <summary>
	/// Adds one to the achievement's saved count and reports the new count.
	/// </summary>
	public static void LogIncrement(string achievement)
	{
		int count = PlayerPrefs.GetInt("achievement_" + achievement) + 1;
		PlayerPrefs.SetInt("achievement_" + achievement, count);
		PlayerPrefs.Save();
		Social.ReportProgress(achievement, count, (bool success) => {
			Debug.Log("Reported " + achievement + " " + count + ": " + success);
		});
	}

	/// <summary>
	/// Counts the achievement once for each brand.
	/// </summary>
	public static void LogBrand(string achievement, int brand)
	{
		if (!PlayerPrefs.HasKey("achievement_" + achievement + "_" + brand)) {
			PlayerPrefs.SetInt("achievement_" + achievement + "_" + brand, 1);
			LogIncrement(achievement);
		}
	}
}
