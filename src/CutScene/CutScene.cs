/*
 * Plays a cutscene clip while the game is almost frozen and closes it on clicks on a UI_Next
 * object; subclasses only swap textures.
 */
using UnityEngine;

public class CutScene : MonoBehaviour {
	
	protected Animation ani;
	protected int count;

	void Awake () {
		Time.timeScale = 0.000001f;
		ani = gameObject.GetComponent<Animation>();
		if(ani["Take 001"])
		{
			// A time scale of 0.000001 times a clip speed of 1000000 is 1, so the clip runs near
			// real time.
			ani["Take 001"].speed = 1000000f;
			ani.Play("Take 001");
		}
		else count++;
	}

	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast (ray, out hit, 10))
			{
				if(hit.collider.gameObject.CompareTag("UI_Next"))
				{
					// Without the clip, Awake set count to 1, so a single click closes the scene.
					if(count == 0)
					{
						if(ani.IsPlaying("Take 001"))
						{
							ani.Stop ("Take 001");
							ani["Take 001"].speed = 500000000f;
							ani.Play ("Take 001");
						}
						else
						{
							Time.timeScale = 1f;
							Destroy(gameObject);
						}
					}
					
					else if(count == 1)
					{
						Time.timeScale = 1f;
						Destroy(gameObject);
					}
					count ++;
				}
			}
		}
	}
}
