/*
 * Star-rating dialog. Start gathers the children of starsRoot as the stars, and a clicked star's
 * name gives how many to fill. Both buttons close the dialog, and btnRate also opens rateUsURL.
 */
using UnityEngine;
using System.Collections.Generic;

public class RateScript : BasePanel {

	public Texture emptyStar;
	public Texture fullStar;
	List<GameObject> stars ;
	public GameObject starsRoot;
	string rateUsURL ="https://play.google.com/store/apps/details?id=com.TalkingCatSkinTrouble.SkinDoctorSalonGame";
	int currentStars =1;
	// Use this for initialization
	void Start () {
		stars = new List<GameObject> ();
		foreach (Transform star in starsRoot.transform) {
			stars.Add(star.gameObject);
		}
		currentStars = 1;
	}

	void DisableAll() {
		foreach(GameObject star in stars)    {
			star.GetComponent<UITexture>().mainTexture = emptyStar;
		}
	}

	void Enable(int count) {
		// Clearing every star first lets a lower choice empty the stars that an earlier, higher
		// choice filled.
		DisableAll();
		for(int i=0; i < count; i++) {
			stars[i].GetComponent<UITexture>().mainTexture = fullStar;
		}
	}

	public void btnStarClicked(GameObject star){
		// Star objects must have numeric names. A star named "3" fills stars 0 to 2. A name above
		// the child count indexes past the list.
		int index = int.Parse(star.gameObject.name);
		Enable (index);
		currentStars = index;
	}

	public void btnNotNow(){
		GameNavigationController.Instance.PopMenu ();
	}

	public void btnRate(){
		GameNavigationController.Instance.PopMenu ();
		Application.OpenURL(rateUsURL);
	}
}
