// Stand-in for the ad and promotion framework: the live instance is kept across scene loads, and
// each call prints what was asked. It shows no ad.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;
	public const string MENU_page = "MENU_page", INGAME_page = "INGAME_page", LEVELCOMPLETE_page = "LEVELCOMPLETE_page";

	void Awake()
	{
		mee = this;
		DontDestroyOnLoad(gameObject);
	}

	public void runActions(string page) { print("gameConfigs: actions for " + page); }
	public void hidePoup() { print("gameConfigs: popup hidden"); }
	public void hideGplusBar() { print("gameConfigs: G+ bar hidden"); }
	public static void moreGames() { print("gameConfigs: more games"); }
}
