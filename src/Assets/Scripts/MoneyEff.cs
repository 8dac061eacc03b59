using UnityEngine;

public class MoneyEff : MonoBehaviour {
	
	/// <summary>
	/// Each trail piece removes itself after about 0.1 s of frame time.
	/// </summary>
	float lifeTime = 0.1f;
	
	// Update is called once per frame
	void Update () {
		lifeTime -= Time.deltaTime;
		if(lifeTime < 0)
		{
			Destroy(this.gameObject);
		}
	}
}
