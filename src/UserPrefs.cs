/*
 * Every field is read from PlayerPrefs once, when the class is first used, so later PlayerPrefs
 * changes are not seen, and changes to the fields stay in memory until Save.
 */
using UnityEngine;

/// <summary>
/// The saved progress: each value starts from PlayerPrefs, or from its default when unset, and
/// Save writes them all back.
/// </summary>
public static class UserPrefs {

	/// <summary>
	/// Element i is stored under unlockLevels(i+1): element 0 under unlockLevels1, element 2 under
	/// unlockLevels3; Save uses the same mapping.
	/// </summary>
	public static int[] unlockLevelsArrays = {
		PlayerPrefs.GetInt("unlockLevels1", 1),
		PlayerPrefs.GetInt("unlockLevels2", 1),
		PlayerPrefs.GetInt("unlockLevels3", 1)
	};
	public static int currentEpisode = PlayerPrefs.GetInt("currentEpisode", 1);
	public static int currentLevel = PlayerPrefs.GetInt("currentLevel", 1);
	public static int totalCoins = PlayerPrefs.GetInt("totalCoins", 0);
	public static int totalScore = PlayerPrefs.GetInt("totalScore", 0);
	public static int playerID = PlayerPrefs.GetInt("playerID", 0);
	/// <summary>
	/// Stored as 1 or 0; any stored value other than 1 reads as false.
	/// </summary>
	public static bool isSound = PlayerPrefs.GetInt("isSound", 1) == 1;

	public static void Save(){
		for(int i = 0; i < unlockLevelsArrays.Length; i++){
			PlayerPrefs.SetInt("unlockLevels" + (i + 1), unlockLevelsArrays[i]);
		}
		PlayerPrefs.SetInt("currentEpisode", currentEpisode);
		PlayerPrefs.SetInt("currentLevel", currentLevel);
		PlayerPrefs.SetInt("totalCoins", totalCoins);
		PlayerPrefs.SetInt("totalScore", totalScore);
		PlayerPrefs.SetInt("playerID", playerID);
		PlayerPrefs.SetInt("isSound", isSound ? 1 : 0);
		PlayerPrefs.Save();
	}
}
