/*
 * At Start, applies the saved "BusColour" slot (0–3) to a vehicle's five renderers. The body and
 * both cycle bodies get the slot's material in element 0, and the two tyres get theirs in element
 * 1. The loading matches ClrScript.Start, but with no buttons, coins or stepping, and nothing runs
 * after Start.
 */
using UnityEngine;
public class ColorCycle : MonoBehaviour {

	public Material[] colour ;
	/// <summary>
	/// Static, so every ColorCycle instance shares one array and the last Start to run owns it.
	/// These fields are separate from ClrScript's fields of the same names.
	/// </summary>
	public static Material[] Mats ;
	
	public GameObject TrainBody ;



	
	public Material[] colourCycle ;
	public static Material[] MatsCycle ;
	
	public GameObject BodyCycle ;


	public Material[] colourCycle2 ;
	public static Material[] MatsCycle2 ;
	
	public GameObject BodyCycle2 ;

	/// <summary>
	/// Tyre slots write to element 1, so the tyre renderers need two or more materials.
	/// </summary>
	public Material[] colourFrontTyre ;
	public static Material[] MatsFrontTyre ;
	
	public GameObject FrontTyre ;

	public Material[] colourbackTyre ;
	public static Material[] MatsbackTyre ;
	
	public GameObject backTyre ;


	// Use this for initialization
	void Start () {
		// Renderer.materials returns copies. Each copy is edited below and assigned back, since
		// editing it alone would not change the renderer.
		Mats = TrainBody.GetComponent<Renderer> ().materials;
		MatsCycle = BodyCycle.GetComponent<Renderer> ().materials;
		MatsCycle2 = BodyCycle2.GetComponent<Renderer> ().materials;
		MatsFrontTyre = FrontTyre.GetComponent<Renderer> ().materials;
		MatsbackTyre = backTyre.GetComponent<Renderer> ().materials;

	
			// A missing key reads as 0, giving slot 0. Values outside 0–3 match no branch and
			// leave every renderer with its own materials.
			if (PlayerPrefs.GetInt ("BusColour") == 0) {
				Mats [0] = colour [0];
				TrainBody.GetComponent<Renderer> ().materials = Mats;

				MatsCycle [0] = colourCycle [0];
				BodyCycle.GetComponent<Renderer> ().materials = MatsCycle;


				MatsCycle2 [0] = colourCycle2 [0];
				BodyCycle2.GetComponent<Renderer> ().materials = MatsCycle2;


				MatsFrontTyre [1] = colourFrontTyre [0];
				FrontTyre.GetComponent<Renderer> ().materials = MatsFrontTyre;


				MatsbackTyre [1] = colourbackTyre [0];
				backTyre.GetComponent<Renderer> ().materials = MatsbackTyre;
			}
			else if (PlayerPrefs.GetInt ("BusColour") == 1) {
				Mats [0] = colour [1];
				TrainBody.GetComponent<Renderer> ().materials = Mats;
				
				
				
				MatsCycle [0] = colourCycle [1];
				BodyCycle.GetComponent<Renderer> ().materials = MatsCycle;
				
				
				
				MatsCycle2 [0] = colourCycle2 [1];
				BodyCycle2.GetComponent<Renderer> ().materials = MatsCycle2;
				
				
				MatsFrontTyre [1] = colourFrontTyre [1];
				FrontTyre.GetComponent<Renderer> ().materials = MatsFrontTyre;
				
				
				MatsbackTyre [1] = colourbackTyre [1];
				backTyre.GetComponent<Renderer> ().materials = MatsbackTyre;
			}
			else if (PlayerPrefs.GetInt ("BusColour") == 2) {
				Mats [0] = colour [2];
				TrainBody.GetComponent<Renderer> ().materials = Mats;
				
				
				
				
				MatsCycle [0] = colourCycle [2];
				BodyCycle.GetComponent<Renderer> ().materials = MatsCycle;

				

				MatsCycle2 [0] = colourCycle2 [2];
				BodyCycle2.GetComponent<Renderer> ().materials = MatsCycle2;
				
				
				MatsFrontTyre [1] = colourFrontTyre [2];
				FrontTyre.GetComponent<Renderer> ().materials = MatsFrontTyre;
				
				
				
				MatsbackTyre [1] = colourbackTyre [2];
				backTyre.GetComponent<Renderer> ().materials = MatsbackTyre;
			}
			else if (PlayerPrefs.GetInt ("BusColour") == 3) {
				Mats [0] = colour [3];
				TrainBody.GetComponent<Renderer> ().materials = Mats;
				
				
				
				
				MatsCycle [0] = colourCycle [3];
				BodyCycle.GetComponent<Renderer> ().materials = MatsCycle;
				
				
				
				MatsCycle2 [0] = colourCycle2 [3];
				BodyCycle2.GetComponent<Renderer> ().materials = MatsCycle2;
				
				
				MatsFrontTyre [1] = colourFrontTyre [3];
				FrontTyre.GetComponent<Renderer> ().materials = MatsFrontTyre;
				
				
				
				MatsbackTyre [1] = colourbackTyre [3];
				backTyre.GetComponent<Renderer> ().materials = MatsbackTyre;
			}
		

	
	}

	
}
