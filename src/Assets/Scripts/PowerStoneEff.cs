using UnityEngine;

public class PowerStoneEff : MonoBehaviour {
	
	/// <summary>
	/// Each effect piece removes itself after about 0.3 s of frame time.
	/// </summary>
	float lifeTime = 0.3f;
	
	// Update is called once per frame
	void Update () {
		lifeTime -= Time.deltaTime;
		if(lifeTime < 0)
		{
			Destroy(this.gameObject);
		}
	}
}
