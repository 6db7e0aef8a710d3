/*
 * Runs a colour-selection screen for a vehicle. Five parallel material arrays (body, two cycle
 * bodies, front and back tyres) are indexed by colour slot 0–3, and the current slot is found by
 * comparing the body's material element 0 against colour. Start applies the saved "BusColour"
 * slot. clr steps forward and clrBack steps backward through the four slots with wraparound,
 * updating all five renderers together. Slots 1–3 stay locked until their "clr1"/"clr2"/"clr3"
 * preference is 1. A locked slot shows PurchaseBtn and a price, and an unlocked one shows
 * SelectBtn and is saved as "BusColour".
 */
using UnityEngine;
using UnityEngine.UI ;
public class ClrScript : MonoBehaviour {

	/// <summary>
	/// Body materials for slots 0–3. Every slot is read, so at least four entries are needed, and
	/// the same holds for each parallel array below.
	/// </summary>
	public Material[] colour ;
	/// <summary>
	/// Static copy of the body renderer's material array. Element 0 is both the shown body colour
	/// and the marker clr and clrBack compare against colour to find the current slot.
	/// </summary>
	public static Material[] Mats ;
	
	public GameObject TrainBody ;



	public static int BusColour ;

	public Material[] colourCycle ;
	public static Material[] MatsCycle ;
	
	public GameObject BodyCycle ;


	public Material[] colourCycle2 ;
	public static Material[] MatsCycle2 ;
	
	public GameObject BodyCycle2 ;

	/// <summary>
	/// Tyre materials go into element 1 of the tyre renderers' arrays, so those renderers need at
	/// least two material slots.
	/// </summary>
	public Material[] colourFrontTyre ;
	public static Material[] MatsFrontTyre ;
	
	public GameObject FrontTyre ;

	public Material[] colourbackTyre ;
	public static Material[] MatsbackTyre ;
	
	public GameObject backTyre ;


	/// <summary>
	/// Shown in place of SelectBtn while the previewed slot is still locked.
	/// </summary>
	public GameObject PurchaseBtn ;
	public GameObject SelectBtn ;

	/// <summary>
	/// Refreshed from the "Coin" preference by Update every frame.
	/// </summary>
	public Text CurrentCoins ;
	public Text TruckPrice ;

	void Start () {
		// Renderer.materials returns a copy, so each array is edited and then assigned back to its
		// renderer before the change shows.
		Mats = TrainBody.GetComponent<Renderer>().materials;
		MatsCycle = BodyCycle.GetComponent<Renderer>().materials;
		MatsCycle2 = BodyCycle2.GetComponent<Renderer>().materials;
		MatsFrontTyre = FrontTyre.GetComponent<Renderer>().materials;
		MatsbackTyre = backTyre.GetComponent<Renderer>().materials;

		// A missing "BusColour" key reads as 0, so a first run shows slot 0 with the select
		// button. Values outside 0–3 match no branch and leave the renderers and buttons as they
		// are.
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

				PurchaseBtn.SetActive(false) ;
				SelectBtn.SetActive(true) ;

			




		}

		else if (PlayerPrefs.GetInt ("BusColour") == 1) {
			
			
			PurchaseBtn.SetActive(false) ;
			SelectBtn.SetActive(true) ;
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
			
			
			PurchaseBtn.SetActive(false) ;
			SelectBtn.SetActive(true) ;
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
			
			
			PurchaseBtn.SetActive(false) ;
			SelectBtn.SetActive(true) ;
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
	// Update is called once per frame
	void Update () {
			
		print ("clrScripot   " + Mats[0]) ;
		
		// Re-reading each frame makes any change to "Coin" appear on the next frame.
		CurrentCoins.text = PlayerPrefs.GetInt ("Coin").ToString() ;

		
	}
	
	/// <summary>
	/// Steps the preview forward 0→1→2→3→0. Only one branch runs, because the chain is else-if even
	/// though Mats[0] is reassigned inside it. If Mats[0] matches none of the four colours, nothing
	/// changes. For example, from saved slot 2 one call shows slot 3, plus the purchase button and
	/// "30,000" if "clr3" is 0, and a second call wraps to 0 and saves 0.
	/// </summary>
	public void clr()
	{
		if (Mats [0] == colour [0]) {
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

			// For a locked slot "BusColour" keeps its old value, so a later Start still loads the
			// last saved slot. A "clr1" value other than 0 or 1 leaves both buttons unchanged.
			if (PlayerPrefs.GetInt ("clr1") == 0) {
				PurchaseBtn.SetActive(true) ;
				SelectBtn.SetActive(false) ;
				
				// The price is display text only; this method neither checks nor deducts coins.
				TruckPrice.text = "10,000";
			}
			else if (PlayerPrefs.GetInt ("clr1") == 1) {
				PurchaseBtn.SetActive(false) ;
				SelectBtn.SetActive(true) ;
				PlayerPrefs.SetInt ("BusColour",1);
			}

		}
		else if (Mats [0] == colour [1]) {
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
			// Same lock check as slot 1, keyed on "clr2" with price 20,000.
			if (PlayerPrefs.GetInt ("clr2") == 0) {
				PurchaseBtn.SetActive(true) ;
				SelectBtn.SetActive(false) ;
				
				TruckPrice.text = "20,000";
				
			}
			else if (PlayerPrefs.GetInt ("clr2") == 1) {
				PurchaseBtn.SetActive(false) ;
				SelectBtn.SetActive(true) ;
				PlayerPrefs.SetInt ("BusColour",2);
			}

		}
		else if (Mats [0] == colour [2]) {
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

			// Same lock check, keyed on "clr3" with price 30,000.
			if (PlayerPrefs.GetInt ("clr3") == 0) {
				PurchaseBtn.SetActive(true) ;
				SelectBtn.SetActive(false) ;
				
				TruckPrice.text = "30,000";
				
			}
			else if (PlayerPrefs.GetInt ("clr3") == 1) {
				PurchaseBtn.SetActive(false) ;
				SelectBtn.SetActive(true) ;
				PlayerPrefs.SetInt ("BusColour",3);
			}

		}
		else if (Mats [0] == colour [3]) {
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
			

				PurchaseBtn.SetActive(false) ;
				SelectBtn.SetActive(true) ;
				
				PlayerPrefs.SetInt ("BusColour",0);
			


		}
		
	}


	/// <summary>
	/// Mirror of clr that steps backward 0→3→2→1→0, with the same per-slot lock checks on the
	/// target slot. For example, from slot 0 it shows slot 3 and checks "clr3".
	/// </summary>
	public void clrBack()
	{
		if (Mats [0] == colour [0]) {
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
			if (PlayerPrefs.GetInt ("clr3") == 0) {
				PurchaseBtn.SetActive(true) ;
				SelectBtn.SetActive(false) ;
				
				TruckPrice.text = "30,000";
			}
			else if (PlayerPrefs.GetInt ("clr3") == 1) {
				PurchaseBtn.SetActive(false) ;
				SelectBtn.SetActive(true) ;
				PlayerPrefs.SetInt ("BusColour",3);
			}
		}
		else if (Mats [0] == colour [3]) {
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
			if (PlayerPrefs.GetInt ("clr2") == 0) {
				PurchaseBtn.SetActive(true) ;
				SelectBtn.SetActive(false) ;
				
				TruckPrice.text = "20,000";
			}
			else if (PlayerPrefs.GetInt ("clr2") == 1) {
				PurchaseBtn.SetActive(false) ;
				SelectBtn.SetActive(true) ;
				PlayerPrefs.SetInt ("BusColour",2);
			}
		}
		else if (Mats [0] == colour [2]) {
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
			
			if (PlayerPrefs.GetInt ("clr1") == 0) {
				PurchaseBtn.SetActive(true) ;
				SelectBtn.SetActive(false) ;
				
				TruckPrice.text = "10,000";
			}
			else if (PlayerPrefs.GetInt ("clr1") == 1) {
				PurchaseBtn.SetActive(false) ;
				SelectBtn.SetActive(true) ;
				PlayerPrefs.SetInt ("BusColour",1);
			}
			
			
		}
		else if (Mats [0] == colour [1]) {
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
			
			
				PurchaseBtn.SetActive(false) ;
				SelectBtn.SetActive(true) ;
				
				PlayerPrefs.SetInt ("BusColour",0);
			
			
		}
		
	}
}
