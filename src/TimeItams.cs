/*
 * A scoring bubble for the timed mode. It grows from zero to its authored scale, is pushed by a
 * random impulse, and adds its value to TimeModGameManager.Score when destroyed. During an X2
 * window the value is doubled. After scoring, Update swells it toward 1.5 times its size until the
 * delayed Destroy removes it.
 */
using UnityEngine;

public class TimeItams : MonoBehaviour {
	
	
	Vector2 direction;
	Vector3 zeroScale;
	Vector3 maxScale;
	
	public bool isDestrpying;
	public int ItemValue;
	
	public GameObject TimeModgameManager;
	private TimeModGameManager TMGman;

	
	private int multiplyer = 50;
	

	
	
	void Start () 
	{
	
		zeroScale.x = 0;
		zeroScale.y = 0;
		zeroScale.z = 0;
		
		// The value comes from the authored height. For example, a y scale of 0.8 gives 0.8 × 50 =
		// 40, and the fraction is truncated.
		ItemValue =  (int)(this.transform.localScale.y * multiplyer);
		
		maxScale = this.transform.localScale;
		this.transform.localScale = zeroScale;
		
		TimeModgameManager = GameObject.FindGameObjectWithTag ("GameManager");
		TMGman = TimeModgameManager.GetComponent <TimeModGameManager>();
		
		// MowementForse is an int, so the integer overload is used and each component is a whole
		// number.
		direction.x = Random.Range(-TMGman.MowementForse, TMGman.MowementForse);
		direction.y = Random.Range(-TMGman.MowementForse, TMGman.MowementForse);
		rigidbody2D.AddForce(direction, ForceMode2D.Impulse);
		
		
		
		
	}
	
	
	
	
	void Update () 
	{
	
		if(transform.localScale.x < maxScale.x)
			bubbleAppear();
		
		if(isDestrpying)	
			bubbleDetrouing();
	
	}
	
	void destroybuble()
	{
		// This guard stops a second call during the 0.1 s destroy delay from scoring twice.
		if(isDestrpying) return;
		if(TMGman.isX2)
			TMGman.Score += ItemValue * 2;
		else
			TMGman.Score += ItemValue;

		
		
		
		
		Destroy(this.gameObject,0.1f);
		
		isDestrpying= true;
	}	
	 
	void bubbleAppear()
	{
		
		
		// Each frame closes 30% of the remaining gap, so the scale runs 0, then 0.3, then 0.51 of
		// max. This depends on frame rate.
		this.transform.localScale = Vector3.Lerp(this.transform.localScale, maxScale, 0.3f);
		

	}
	
	void bubbleDetrouing()
	{
		
		
		this.transform.localScale = Vector3.Lerp(this.transform.localScale, maxScale * 1.5f, 0.1f);
		
		
	}
	
	
	
	
	
	
	
}
