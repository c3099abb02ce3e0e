/*
 * Each frame turns a tagged arrow object to face the end point of the current level, taking the
 * direction from this object's parent toward that point. The level number comes from the
 * LevelManager singleton and selects one entry of its endPoints array.
 */
using UnityEngine;

public class guidingArrow : MonoBehaviour {

	public GameObject Arrow;
	
	/// <summary>
	/// Set in Awake, so it refers to whichever instance woke last.
	/// </summary>
	private static guidingArrow instance;
	public static guidingArrow Instance {
		get {
			return instance;
		}
	}
	
	void Awake()
	{
		instance = this;
	}
	
	void Start () {
		// Replaces any Arrow assigned in the inspector with the first object found carrying the
		// Arrow tag; if no object has that tag, Arrow becomes null.
		Arrow = GameObject.FindGameObjectWithTag("Arrow");
	}
	
    
	void Update () {
		
		// Level N uses endPoints[N-1] for levels 1 through 20, so for level 3 the arrow points
		// from the parent to endPoints[2]. Any other level leaves the arrow's last direction
		// unchanged, and endPoints must hold at least as many entries as the highest level
		// reached.
		if(LevelManager.Instance.currLevel == 1){
			// Setting forward rotates the arrow so its local z axis lies along this vector; only
			// the vector's direction matters, not its length.
			Arrow.transform.forward = LevelManager.Instance.endPoints[0].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 2){
			Arrow.transform.forward = LevelManager.Instance.endPoints[1].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 3){
			Arrow.transform.forward = LevelManager.Instance.endPoints[2].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 4){
			Arrow.transform.forward = LevelManager.Instance.endPoints[3].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 5){
			Arrow.transform.forward = LevelManager.Instance.endPoints[4].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 6){
			Arrow.transform.forward = LevelManager.Instance.endPoints[5].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 7){
			Arrow.transform.forward = LevelManager.Instance.endPoints[6].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 8){
			Arrow.transform.forward = LevelManager.Instance.endPoints[7].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 9){
			Arrow.transform.forward = LevelManager.Instance.endPoints[8].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 10){
			Arrow.transform.forward = LevelManager.Instance.endPoints[9].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 11){
			Arrow.transform.forward = LevelManager.Instance.endPoints[10].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 12){
			Arrow.transform.forward = LevelManager.Instance.endPoints[11].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 13){
			Arrow.transform.forward = LevelManager.Instance.endPoints[12].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 14){
			Arrow.transform.forward = LevelManager.Instance.endPoints[13].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 15){
			Arrow.transform.forward = LevelManager.Instance.endPoints[14].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 16){
			Arrow.transform.forward = LevelManager.Instance.endPoints[15].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 17){
			Arrow.transform.forward = LevelManager.Instance.endPoints[16].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 18){
			Arrow.transform.forward = LevelManager.Instance.endPoints[17].transform.position - transform.parent.position;
		}
		
		if(LevelManager.Instance.currLevel == 19){
			Arrow.transform.forward = LevelManager.Instance.endPoints[18].transform.position - transform.parent.position;
		}
		
		// This is the last case handled, so a level above 20 falls through every check.
		if(LevelManager.Instance.currLevel == 20){
			Arrow.transform.forward = LevelManager.Instance.endPoints[19].transform.position - transform.parent.position;
		}
	}
}
