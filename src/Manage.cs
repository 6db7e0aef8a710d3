/*
 * Activates the saved one-based level's object, level[LevelNumber-1], and shows Envr1 for levels 1
 * to 15, Envr2 for 16 and above.
 */
using UnityEngine;

public class Manage : MonoBehaviour {
	public GameObject Envr1;
	public GameObject Envr2;
	public GameObject[] level;
	// Use this for initialization
	void Awake () {
		level[PlayerPrefs.GetInt("LevelNumber")-1].SetActive(true);
		if(PlayerPrefs.GetInt("LevelNumber")<16)
		{
			Envr1.SetActive(true);
			Envr2.SetActive(false);
		}else{
			Envr1.SetActive(false);
			Envr2.SetActive(true);
		}
	
	}
	
	void Start () {
	
	}
	void Update () {
	
	}
}
