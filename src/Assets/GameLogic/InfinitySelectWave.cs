/*
 * On Awake, clones the infinitySelect prefab, renames the clone "mainMenu", gives its
 * InfinitySelect component this wave as WaveScript, then replaces soundBg with a clone of itself
 * parented under this object.
 */
using UnityEngine;

public class InfinitySelectWave : Wave {
	public GameObject infinitySelect; 
	

	private GameObject stageSelectClone;
	private InfinitySelect stageSelectScript;
	
	private void Awake(){
		isGameState = 100;
		stageSelectClone = (GameObject)Instantiate(infinitySelect);
		stageSelectClone.name = "mainMenu";
		stageSelectScript = stageSelectClone.GetComponent<InfinitySelect>();
		stageSelectScript.WaveScript = this;
		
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
