/*
 * Spawns the shop prefab and links it back to this wave with game state 100, then destroys both
 * when the wave clears.
 */
using UnityEngine;

public class Wave_shop : Wave {


	void Awake () {
        superMarketTemp = (GameObject)Instantiate(superMarket);
        shop = superMarketTemp.GetComponent<Shop>();
        shop.WaveScript = this;

        isGameState = 100;
	}
	
	void Update () {
    }
    protected override void clearEachWave()
    {
        Destroy(shop);
        Destroy(superMarketTemp);
       

    }

    void OnGUI()
    {
       
    }
}
