/*
 * Same setup as the infinity select wave but with a StorySelect component: Awake clones
 * stageSellect, renames it "mainMenu", hands this wave to it, and parents a clone of soundBg under
 * this object.
 */
using UnityEngine;

public class StageSelect : Wave {
	public GameObject stageSellect; 
	

	private GameObject stageSellectClone;
	private StorySelect stageSellectScript;
	
	private void Awake(){
		isGameState = 100;
		stageSellectClone = (GameObject)Instantiate(stageSellect);
		stageSellectClone.name = "mainMenu";
		stageSellectScript = stageSellectClone.GetComponent<StorySelect>();
		stageSellectScript.WaveScript = this;
		
		soundBg = (GameObject)Instantiate(soundBg);	
		soundBg.transform.parent = this.gameObject.transform;
	}

	// Use this for initialization
	void Start () {
				
		
	}
	
	void OnGUI() {
		
	}
	
	// Update is called once per frame
	void Update () {
	}

}
