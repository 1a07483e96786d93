// Stand-ins for the third-party plug-ins that the menus and the finish line message: the in-app
// store (it answers unpaid: no purchase is made, nothing is restored, nothing changes), the ad
// network and the leaderboard service. Each only prints what happened.
using UnityEngine;

public class StorePlugin : MonoBehaviour
{
	void Purchase_RemoveAds() => Debug.Log("Store: Remove Ads was not purchased (unpaid)");
	void Restore() => Debug.Log("Store: nothing was restored (no purchases)");
	void Purchase_Points() => Debug.Log("Store: coins were not purchased (unpaid)");
}

public class AdsPlugin : MonoBehaviour
{
	void ShowAdmob() => Debug.Log("Ads: an interstitial ad would show");
	void MoreGames() => Debug.Log("Ads: the more-games page would show");
}

public class LeaderboardPlugin : MonoBehaviour
{
	void Show_LeaderBoard() => Debug.Log("Leaderboard: the leaderboard would show");
	void Show_Achievements() => Debug.Log("Leaderboard: the achievements would show");
}
