/*
 * Rebuilds the level list every frame from what Explode saved. For each of the sixteen levels it
 * reads the saved count from PlayerPrefs and shows X in black when the count is 0, or the number
 * in red otherwise. If Explode's static jelKul flag for that level is set, the label shows Perfect
 * in blue instead. When all sixteen flags are true, it also writes a closing message into four
 * extra labels. All sixteen count labels must be assigned, because Update writes to each of them
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadLevelScores : MonoBehaviour {
	/// <summary>
	/// countTextN shows level N; countText1 reads the unnumbered HighScore key and the others read
	/// HighScoreN, matching the keys Explode writes.
	/// </summary>
	public Text countText1;
	public Text countText2;
	public Text countText3;
	public Text countText4;
	public Text countText5;
	public Text countText6;
	public Text countText7;
	public Text countText8;
	public Text countText9;
	public Text countText10;
	public Text countText11;
	public Text countText12;
	public Text countText13;
	public Text countText14;
	public Text countText15;
	public Text countText16;

	/// <summary>
	/// These labels are written only when every jelKul flag is true; otherwise their text is left
	/// as it was.
	/// </summary>
	public Text opa1;
	public Text opa2;
	public Text opa3;
	public Text opa4;


	/// <summary>
	/// Polling every frame keeps the labels in step with PlayerPrefs and the flags without any
	/// refresh call. Each level costs one PlayerPrefs read per frame when its count is 0 and two
	/// reads otherwise.
	/// </summary>
	void Update(){
// The flags are static and not saved, so this message appears only if all sixteen levels reach
// Done with a zero count during one run of the application.
if(Explode.jelKul1 && Explode.jelKul2 && Explode.jelKul3 && Explode.jelKul4 && Explode.jelKul5 && Explode.jelKul6 && Explode.jelKul7 && Explode.jelKul8 && Explode.jelKul9 && Explode.jelKul10 && Explode.jelKul11 && Explode.jelKul12 && Explode.jelKul13 && Explode.jelKul14 && Explode.jelKul15 && Explode.jelKul16 )
{
	opa1.text = "You\nare";
	opa2.text = "Awesome";
	opa3.text = "thanks for playing";
	opa4.text = "<3";
}
		// Level 1 reads the unnumbered key HighScore, the same key Explode writes for Level 1.
		if (PlayerPrefs.GetInt("HighScore", 0) == 0) {
			countText1.text = "X";
			countText1.color = Color.black;				
		} 
		else {
			countText1.text = string.Empty + PlayerPrefs.GetInt("HighScore", 0);
			countText1.color = Color.red;
		}
		// This check comes after the count so that Perfect overrides it. If jelKul1 is true and a
		// later Deadly hit raised HighScore to 1, the label still shows Perfect in blue.
		if(Explode.jelKul1){
			countText1.text ="Perfect";
			countText1.color = Color.blue;
		}

		// Levels 2 to 16 repeat the same three steps using key HighScoreN, label countTextN and
		// flag jelKulN.
		if (PlayerPrefs.GetInt("HighScore2", 0) == 0) {
			countText2.text = "X";
			countText2.color = Color.black;				
		} 
		else {
			countText2.text = string.Empty + PlayerPrefs.GetInt("HighScore2", 0);
			countText2.color = Color.red;
		}
		if(Explode.jelKul2){
			countText2.text ="Perfect";
			countText2.color = Color.blue;
		}
		if (PlayerPrefs.GetInt("HighScore3", 0) == 0) {
			countText3.text = "X";
			countText3.color = Color.black;				
		} 
		else {
			countText3.text = string.Empty + PlayerPrefs.GetInt("HighScore3", 0);
			countText3.color = Color.red;
		}
		if(Explode.jelKul3){
			countText3.text ="Perfect";
			countText3.color = Color.blue;
		}
		// HighScore4 is the key Explode uses for the lower-case scene "level 4".
		if (PlayerPrefs.GetInt("HighScore4", 0) == 0) {
			countText4.text = "X";
			countText4.color = Color.black;				
		} 
		else {
			countText4.text = string.Empty + PlayerPrefs.GetInt("HighScore4", 0);
			countText4.color = Color.red;
		}
		if(Explode.jelKul4){
			countText4.text ="Perfect";
			countText4.color = Color.blue;
		}
		if (PlayerPrefs.GetInt("HighScore5", 0) == 0) {
			countText5.text = "X";
			countText5.color = Color.black;				
		} 
		else {
			countText5.text = string.Empty + PlayerPrefs.GetInt("HighScore5", 0);
			countText5.color = Color.red;
		}
		if(Explode.jelKul5){
			countText5.text ="Perfect";
			countText5.color = Color.blue;
		}
		if (PlayerPrefs.GetInt("HighScore6", 0) == 0) {
			countText6.text = "X";
			countText6.color = Color.black;				
		} 
		else {
			countText6.text = string.Empty + PlayerPrefs.GetInt("HighScore6", 0);
			countText6.color = Color.red;
		}
		if(Explode.jelKul6){
			countText6.text ="Perfect";
			countText6.color = Color.blue;
		}
		if (PlayerPrefs.GetInt("HighScore7", 0) == 0) {
			countText7.text = "X";
			countText7.color = Color.black;				
		} 
		else {
			countText7.text = string.Empty + PlayerPrefs.GetInt("HighScore7", 0);
			countText7.color = Color.red;
		}
		if(Explode.jelKul7){
			countText7.text ="Perfect";
			countText7.color = Color.blue;
		}
		if (PlayerPrefs.GetInt("HighScore8", 0) == 0) {
			countText8.text = "X";
			countText8.color = Color.black;				
		} 
		else {
			countText8.text = string.Empty + PlayerPrefs.GetInt("HighScore8", 0);
			countText8.color = Color.red;
		}
		if(Explode.jelKul8){
			countText8.text ="Perfect";
			countText8.color = Color.blue;
		}
		if (PlayerPrefs.GetInt("HighScore9", 0) == 0) {
			countText9.text = "X";
			countText9.color = Color.black;				
		} 
		else {
			countText9.text = string.Empty + PlayerPrefs.GetInt("HighScore9", 0);
			countText9.color = Color.red;
		}
		if(Explode.jelKul9){
			countText9.text ="Perfect";
			countText9.color = Color.blue;
		}
		if (PlayerPrefs.GetInt("HighScore10", 0) == 0) {
			countText10.text = "X";
			countText10.color = Color.black;				
		} 
		else {
			countText10.text = string.Empty + PlayerPrefs.GetInt("HighScore10", 0);
			countText10.color = Color.red;
		}
		if(Explode.jelKul10){
			countText10.text ="Perfect";
			countText10.color = Color.blue;
		}
		if (PlayerPrefs.GetInt("HighScore11", 0) == 0) {
			countText11.text = "X";
			countText11.color = Color.black;				
		} 
		else {
			countText11.text = string.Empty + PlayerPrefs.GetInt("HighScore11", 0);
			countText11.color = Color.red;
		}
		if(Explode.jelKul11){
			countText11.text ="Perfect";
			countText11.color = Color.blue;
		}
		if (PlayerPrefs.GetInt("HighScore12", 0) == 0) {
			countText12.text = "X";
			countText12.color = Color.black;				
		} 
		else {
			countText12.text = string.Empty + PlayerPrefs.GetInt("HighScore12", 0);
			countText12.color = Color.red;
		}
		if(Explode.jelKul12){
			countText12.text ="Perfect";
			countText12.color = Color.blue;
		}
		if (PlayerPrefs.GetInt("HighScore13", 0) == 0) {
			countText13.text = "X";
			countText13.color = Color.black;				
		} 
		else {
			countText13.text = string.Empty + PlayerPrefs.GetInt("HighScore13", 0);
			countText13.color = Color.red;
		}
		if(Explode.jelKul13){
			countText13.text ="Perfect";
			countText13.color = Color.blue;
		}
		if (PlayerPrefs.GetInt("HighScore14", 0) == 0) {
			countText14.text = "X";
			countText14.color = Color.black;				
		} 
		else {
			countText14.text = string.Empty + PlayerPrefs.GetInt("HighScore14", 0);
			countText14.color = Color.red;
		}
		if(Explode.jelKul14){
			countText14.text ="Perfect";
			countText14.color = Color.blue;
		}
		if (PlayerPrefs.GetInt("HighScore15", 0) == 0) {
			countText15.text = "X";
			countText15.color = Color.black;				
		} 
		else {
			countText15.text = string.Empty + PlayerPrefs.GetInt("HighScore15", 0);
			countText15.color = Color.red;
		}
		if(Explode.jelKul15){
			countText15.text ="Perfect";
			countText15.color = Color.blue;
		}
		if (PlayerPrefs.GetInt("HighScore16", 0) == 0) {
			countText16.text = "X";
			countText16.color = Color.black;				
		} 
		else {
			countText16.text = string.Empty + PlayerPrefs.GetInt("HighScore16", 0);
			countText16.color = Color.red;
		}
		if(Explode.jelKul16){
			countText16.text ="Perfect";
			countText16.color = Color.blue;
		}

	}
}
