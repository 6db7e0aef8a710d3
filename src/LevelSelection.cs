/*
 * Builds the level-select screen from saved PlayerPrefs progress when the scene starts. Start
 * first raises the saved unlock count "lockCity" to at least the last chosen "LevelNumber". It
 * then uses that count to scroll the list to the band holding the furthest level and to open that
 * many buttons. Next it reads thirty per-level star keys, "L1Star" to "L30Star", and puts the
 * matching sprite on each star image. LevelAll writes "LevelNumber" for the chosen level, the
 * value Start reads on the next visit and Manage reads to pick which level object to activate.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour {

	/// <summary>
	/// Level buttons indexed from zero, so levelbtn[0] is level 1; Start only ever sets buttons
	/// interactable and never back to false, so buttons past the unlock count keep the state set in
	/// the scene.
	/// </summary>
	public GameObject[] levelbtn;
	/// <summary>
	/// Lock overlays parallel to levelbtn: overlay i is hidden in the same step that enables
	/// levelbtn[i], so both arrays need at least lockCity entries.
	/// </summary>
	public GameObject[] lockbtn;
	/// <summary>
	/// Star images for levels 1 to 30 at indices 0 to 29; Start writes all thirty whatever the
	/// unlock count, so this needs at least 30 entries.
	/// </summary>
	public Image[] LevelStar;
	/// <summary>
	/// Scrollbar of the level list, set by Start in steps of a third, one step for each band of
	/// eight levels.
	/// </summary>
	public Scrollbar Sbr;
	/// <summary>
	/// Sprites picked by a level's saved star value: NoStar for anything other than 1, 2 or 3, and
	/// OneStar, TwoStar and ThreeStar for those exact values.
	/// </summary>
	public Sprite NoStar;
	public Sprite OneStar;
	public Sprite TwoStar;
	public Sprite ThreeStar;
	// Use this for initialization
	void Start () {



	

			
					
		// lockCity only moves up here: with lockCity 3 and LevelNumber 5 it becomes 5, while with
		// lockCity 7 and LevelNumber 2 it stays 7. Missing keys read as 0, so a fresh install
		// keeps 0 and opens no buttons.
		if (PlayerPrefs.GetInt ("lockCity") < PlayerPrefs.GetInt ("LevelNumber")) {
			PlayerPrefs.SetInt ("lockCity", PlayerPrefs.GetInt ("LevelNumber"));
		}
		
		// Bands of eight levels map to four scrollbar positions; for example lockCity 12 falls in
		// 9 to 16 and gives 0.33. Values above 32 match no branch and leave the scrollbar where
		// the scene put it, while zero or negative counts fall in the first band.
		if (PlayerPrefs.GetInt ("lockCity") <= 8) {
			
			Sbr.value = 0f;
		}
		else if (PlayerPrefs.GetInt ("lockCity") > 8 && PlayerPrefs.GetInt ("lockCity") <= 16) {
			
			Sbr.value = 0.33f;
		}
		else if (PlayerPrefs.GetInt ("lockCity") > 16 && PlayerPrefs.GetInt ("lockCity") <= 24) {
			
			Sbr.value = 0.66f;
		}
		else if (PlayerPrefs.GetInt ("lockCity") > 24 && PlayerPrefs.GetInt ("lockCity") <= 32) {
			
			Sbr.value = 1f;
		}

		

		
		// Unlocks indices 0 to lockCity-1. With lockCity 5, buttons 0..4 (levels 1..5) open. With
		// lockCity 0, the loop runs zero times. Arrays shorter than lockCity throw
		// IndexOutOfRangeException.
		for (int i = 0; i < PlayerPrefs.GetInt("lockCity"); i++) {
			levelbtn[i].GetComponent<Button>().interactable = true;
			lockbtn[i].SetActive(false);

		}

		// Writes the stored level 1 star value to the console; it does not change the screen.
		print ("L111111111111        "+PlayerPrefs.GetInt("L1Star"));

		//HIGHTSCORE001111111111
		
		
		if(PlayerPrefs.GetInt("L1Star") == 1){
			
			// Each block below has this shape: the key "L<n>Star" picks the sprite for
			// LevelStar[n-1], compared against the exact values 1, 2 and 3.
			LevelStar[0].sprite = OneStar;

		}else if(PlayerPrefs.GetInt("L1Star") == 2){

			
			LevelStar[0].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L1Star") == 3){
			
			LevelStar[0].sprite = ThreeStar;

		}else {
			
			// Reached for a missing key, read as 0, and for any other value such as 4 or -1, so
			// out-of-range saves show no stars rather than failing.
			LevelStar[0].sprite = NoStar;

		}
		
		
		//HIGHTSCORE002222222222
		
		
		if(PlayerPrefs.GetInt("L2Star") == 1){
			
			LevelStar[1].sprite = OneStar;

		}else if(PlayerPrefs.GetInt("L2Star") == 2){

			
			LevelStar[1].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L2Star") == 3){
			
			LevelStar[1].sprite = ThreeStar;

		}else {
			
			LevelStar[1].sprite = NoStar;

		}
		
		
		//HIGHTSCORE003333333
		
		
		if(PlayerPrefs.GetInt("L3Star") == 1){
			
			LevelStar[2].sprite = OneStar;

		}else if(PlayerPrefs.GetInt("L3Star") == 2){

			
			LevelStar[2].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L3Star") == 3){
			
			LevelStar[2].sprite = ThreeStar;

		}else {
			
			LevelStar[2].sprite = NoStar;

		}
		
		
		//HIGHTSCORE004444444
		
		
		if(PlayerPrefs.GetInt("L4Star") == 1){
			
			LevelStar[3].sprite = OneStar;

		}else if(PlayerPrefs.GetInt("L4Star") == 2){

			
			LevelStar[3].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L4Star") == 3){
			
			LevelStar[3].sprite = ThreeStar;

		}else {
			
			LevelStar[3].sprite = NoStar;

		}
		
		
		//HIGHTSCORE005555555
		
		
		if(PlayerPrefs.GetInt("L5Star") == 1){
			
			LevelStar[4].sprite = OneStar;

		}else if(PlayerPrefs.GetInt("L5Star") == 2){

			
			LevelStar[4].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L5Star") == 3){
			
			LevelStar[4].sprite = ThreeStar;

		}else {
			
			LevelStar[4].sprite = NoStar;

		}
		
		
		//HIGHTSCORE006666666
		
		
		if(PlayerPrefs.GetInt("L6Star") == 1){
			
			LevelStar[5].sprite = OneStar;

		}else if(PlayerPrefs.GetInt("L6Star") == 2){

			
			LevelStar[5].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L6Star") == 3){
			
			LevelStar[5].sprite = ThreeStar;

		}else {
			
			LevelStar[5].sprite = NoStar;

		}
		
		
		//HIGHTSCORE007777777
		
		
		if(PlayerPrefs.GetInt("L7Star") == 1){
			
			LevelStar[6].sprite = OneStar;

		}else if(PlayerPrefs.GetInt("L7Star") == 2){

			
			LevelStar[6].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L7Star") == 3){
			
			LevelStar[6].sprite = ThreeStar;

		}else {
			
			LevelStar[6].sprite = NoStar;

		}
		
		
		//HIGHTSCORE008888888
		
		
		if(PlayerPrefs.GetInt("L8Star") == 1){
			
			LevelStar[7].sprite = OneStar;

		}else if(PlayerPrefs.GetInt("L8Star") == 2){

			
			LevelStar[7].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L8Star") == 3){
			
			LevelStar[7].sprite = ThreeStar;

		}else {
			
			LevelStar[7].sprite = NoStar;

		}
		
		
		//HIGHTSCORE009999999999
		
		
		if(PlayerPrefs.GetInt("L9Star") == 1){
			
			LevelStar[8].sprite = OneStar;

		}else if(PlayerPrefs.GetInt("L9Star") == 2){

			
			LevelStar[8].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L9Star") == 3){
			
			LevelStar[8].sprite = ThreeStar;

		}else {
			
			LevelStar[8].sprite = NoStar;

		}
		
		
		//HIGHTSCORE0101010
		
		
		if(PlayerPrefs.GetInt("L10Star") == 1){
			
			// From level 10 the key number has two digits, "L10Star", with no padding, while the
			// index stays one below it at 9.
			LevelStar[9].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L10Star") == 2){
			
			
			LevelStar[9].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L10Star") == 3){
			
			LevelStar[9].sprite = ThreeStar;
			
		}else {
			
			LevelStar[9].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE111111111111
		
		
		if(PlayerPrefs.GetInt("L11Star") == 1){
			
			LevelStar[10].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L11Star") == 2){
			
			
			LevelStar[10].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L11Star") == 3){
			
			LevelStar[10].sprite = ThreeStar;
			
		}else {
			
			LevelStar[10].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE1212121212
		
		
		if(PlayerPrefs.GetInt("L12Star") == 1){
			
			LevelStar[11].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L12Star") == 2){
			
			
			LevelStar[11].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L12Star") == 3){
			
			LevelStar[11].sprite = ThreeStar;
			
		}else {
			
			LevelStar[11].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE13131313
		
		
		if(PlayerPrefs.GetInt("L13Star") == 1){
			
			LevelStar[12].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L13Star") == 2){
			
			
			LevelStar[12].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L13Star") == 3){
			
			LevelStar[12].sprite = ThreeStar;
			
		}else {
			
			LevelStar[12].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE1414141414
		
		
		if(PlayerPrefs.GetInt("L14Star") == 1){
			
			LevelStar[13].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L14Star") == 2){
			
			
			LevelStar[13].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L14Star") == 3){
			
			LevelStar[13].sprite = ThreeStar;
			
		}else {
			
			LevelStar[13].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE151515151
		
		
		if(PlayerPrefs.GetInt("L15Star") == 1){
			
			LevelStar[14].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L15Star") == 2){
			
			
			LevelStar[14].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L15Star") == 3){
			
			LevelStar[14].sprite = ThreeStar;
			
		}else {
			
			LevelStar[14].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE16161616
		
		
		if(PlayerPrefs.GetInt("L16Star") == 1){
			
			// Stars are assigned for every level regardless of lockCity, so a still-locked level
			// with a saved value shows its sprite under the lock overlay.
			LevelStar[15].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L16Star") == 2){
			
			
			LevelStar[15].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L16Star") == 3){
			
			LevelStar[15].sprite = ThreeStar;
			
		}else {
			
			LevelStar[15].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE171717
		
		
		if(PlayerPrefs.GetInt("L17Star") == 1){
			
			LevelStar[16].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L17Star") == 2){
			
			
			LevelStar[16].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L17Star") == 3){
			
			LevelStar[16].sprite = ThreeStar;
			
		}else {
			
			LevelStar[16].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE1818181818
		
		
		if(PlayerPrefs.GetInt("L18Star") == 1){
			
			LevelStar[17].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L18Star") == 2){
			
			
			LevelStar[17].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L18Star") == 3){
			
			LevelStar[17].sprite = ThreeStar;
			
		}else {
			
			LevelStar[17].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE191919
		
		
		if(PlayerPrefs.GetInt("L19Star") == 1){
			
			LevelStar[18].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L19Star") == 2){
			
			
			LevelStar[18].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L19Star") == 3){
			
			LevelStar[18].sprite = ThreeStar;
			
		}else {
			
			LevelStar[18].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE202020
		
		
		if(PlayerPrefs.GetInt("L20Star") == 1){
			
			LevelStar[19].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L20Star") == 2){
			
			
			LevelStar[19].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L20Star") == 3){
			
			LevelStar[19].sprite = ThreeStar;
			
		}else {
			
			LevelStar[19].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE212121
		
		
		if(PlayerPrefs.GetInt("L21Star") == 1){
			
			LevelStar[20].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L21Star") == 2){
			
			
			LevelStar[20].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L21Star") == 3){
			
			LevelStar[20].sprite = ThreeStar;
			
		}else {
			
			LevelStar[20].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE2222222222
		
		
		if(PlayerPrefs.GetInt("L22Star") == 1){
			
			LevelStar[21].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L22Star") == 2){
			
			
			LevelStar[21].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L22Star") == 3){
			
			LevelStar[21].sprite = ThreeStar;
			
		}else {
			
			LevelStar[21].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE232323
		
		
		if(PlayerPrefs.GetInt("L23Star") == 1){
			
			LevelStar[22].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L23Star") == 2){
			
			
			LevelStar[22].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L23Star") == 3){
			
			LevelStar[22].sprite = ThreeStar;
			
		}else {
			
			LevelStar[22].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE242424
		
		
		if(PlayerPrefs.GetInt("L24Star") == 1){
			
			LevelStar[23].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L24Star") == 2){
			
			
			LevelStar[23].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L24Star") == 3){
			
			LevelStar[23].sprite = ThreeStar;
			
		}else {
			
			LevelStar[23].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE25252525
		
		
		if(PlayerPrefs.GetInt("L25Star") == 1){
			
			LevelStar[24].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L25Star") == 2){
			
			
			LevelStar[24].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L25Star") == 3){
			
			LevelStar[24].sprite = ThreeStar;
			
		}else {
			
			LevelStar[24].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE2626262626
		
		
		if(PlayerPrefs.GetInt("L26Star") == 1){
			
			LevelStar[25].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L26Star") == 2){
			
			
			LevelStar[25].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L26Star") == 3){
			
			LevelStar[25].sprite = ThreeStar;
			
		}else {
			
			LevelStar[25].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE272727
		
		
		if(PlayerPrefs.GetInt("L27Star") == 1){
			
			LevelStar[26].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L27Star") == 2){
			
			
			LevelStar[26].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L27Star") == 3){
			
			LevelStar[26].sprite = ThreeStar;
			
		}else {
			
			LevelStar[26].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE282828
		
		
		if(PlayerPrefs.GetInt("L28Star") == 1){
			
			LevelStar[27].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L28Star") == 2){
			
			
			LevelStar[27].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L28Star") == 3){
			
			LevelStar[27].sprite = ThreeStar;
			
		}else {
			
			LevelStar[27].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE292929
		
		
		if(PlayerPrefs.GetInt("L29Star") == 1){
			
			LevelStar[28].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L29Star") == 2){
			
			
			LevelStar[28].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L29Star") == 3){
			
			LevelStar[28].sprite = ThreeStar;
			
		}else {
			
			LevelStar[28].sprite = NoStar;
			
		}
		
		
		//HIGHTSCORE303030
		
		
		if(PlayerPrefs.GetInt("L30Star") == 1){
			
			LevelStar[29].sprite = OneStar;
			
		}else if(PlayerPrefs.GetInt("L30Star") == 2){
			
			
			LevelStar[29].sprite = TwoStar;
		}
		else if(PlayerPrefs.GetInt("L30Star") == 3){
			
			LevelStar[29].sprite = ThreeStar;
			
		}else {
			
			// LevelStar[29] is the last image written, for level 30; the scroll bands above run up
			// to 32, but no star key past "L30Star" is read.
			LevelStar[29].sprite = NoStar;
			
		}
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Stores the chosen one-based level in "LevelNumber" without loading a scene; after
	/// LevelAll(7), Manage activates level[6], and the next Start of this screen raises lockCity to
	/// at least 7.
	/// </summary>
	public void LevelAll(int i)
	{
		PlayerPrefs.SetInt ("LevelNumber", i);
	}
	
}
