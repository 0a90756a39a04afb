/*
 * Wires three UI buttons, found by name in Start, to the Achievements and Store components. Each
 * click looks up its target again by type, so it reaches whatever instance exists at click time.
 * The named buttons must exist when Start runs, or Find returns null.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonAchievements : MonoBehaviour {
	
	Button achievements;
	Button ads;
	Button leaderboard;

	// Use this for initialization
	void Start () {
		achievements = GameObject.Find("Achieve").GetComponent<Button>();
		ads = GameObject.Find("AdsButton").GetComponent<Button>();
		leaderboard = GameObject.Find("Leader").GetComponent<Button>();
		
		achievements.onClick.AddListener(() => 

	          {
			GameObject.FindObjectOfType<Achievements>().MostrarAchievements();

		} 
		);

		ads.onClick.AddListener(() => 
		         {

			GameObject.FindObjectOfType<Store>().ComprarAds();

		} 
		);

		leaderboard.onClick.AddListener(() => 
		         {
			GameObject.FindObjectOfType<Achievements>().MostarScore();
	} 
		);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
