/*
 * Counts, for each level scene, how many times this object has touched a Deadly trigger. The count
 * is kept in PlayerPrefs under HighScore for Level 1 and HighScoreN for the other levels. Start
 * loads the count for the current scene name and Update shows it in countText. OnTriggerEnter2D
 * destroys Collectable objects with a sound, sends Deadly hits to OnExplode, which saves the count
 * plus one and reloads the scene, and sends Done back to levelpicker. Finishing a level whose
 * saved count is still zero sets its static jelKul flag; LoadLevelScores reads these flags and the
 * same keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class Explode : MonoBehaviour {
	/// <summary>
	/// Only Level 1 uses this key; levels 2 to 16 use the literal keys HighScore2 to HighScore16.
	/// </summary>
	private string highScoreKey = "HighScore";
	public AudioClip klik;
	/// <summary>
	/// Static, so the flags survive the scene loads done here but start false again when the
	/// application restarts; jelKulN is set true when level N reaches Done with its saved count at
	/// zero, and nothing here sets it back to false.
	/// </summary>
	public static bool  jelKul1;
	public static bool  jelKul2;
	public static bool  jelKul3;
	public static bool  jelKul4;
	public static bool  jelKul5;
	public static bool  jelKul6;
	public static bool  jelKul7;
	public static bool  jelKul8;
	public static bool  jelKul9;
	public static bool  jelKul10;
	public static bool  jelKul11;
	public static bool  jelKul12;
	public static bool  jelKul13;
	public static bool  jelKul14;
	public static bool  jelKul15;
	public static bool  jelKul16;

	/// <summary>
	/// The count loaded in Start; it stays 0 when the scene name matches none of the sixteen names.
	/// </summary>
	int highScore;
	/// <summary>
	/// Each hajSkorN is written in OnExplode to the PlayerPrefs key of the same name for level N.
	/// </summary>
	int hajSkor1;
	int hajSkor2;
	int hajSkor3;
	int hajSkor4;
	int hajSkor5;
	int hajSkor6;
	int hajSkor7;
	int hajSkor8;
	int hajSkor9;
	int hajSkor10;
	int hajSkor11;
	int hajSkor12;
	int hajSkor13;
	int hajSkor14;
	int hajSkor15;
	int hajSkor16;

	int currentScore;

	public Text countText;

	/// <summary>
	/// The comparisons are exact and case-sensitive, so level 4 must be the scene named "level 4"
	/// in lower case; all sixteen names differ, so at most one branch runs.
	/// </summary>
	void Start() 
	{
		if(Application.loadedLevelName.Equals("Level 1")){
			// The default of 0 applies when the key was never saved, and the X display and the
			// zero checks rely on that.
			highScore = PlayerPrefs.GetInt(highScoreKey, 0);
		}
		if(Application.loadedLevelName.Equals("Level 2")){
			highScore = PlayerPrefs.GetInt("HighScore2", 0);
		}
		if(Application.loadedLevelName.Equals("Level 3")){
			highScore = PlayerPrefs.GetInt("HighScore3", 0);
		}

		if(Application.loadedLevelName.Equals("level 4")){
			highScore = PlayerPrefs.GetInt("HighScore4", 0);
		}

		if(Application.loadedLevelName.Equals("Level 5")){
			highScore = PlayerPrefs.GetInt("HighScore5", 0);
		}

		if(Application.loadedLevelName.Equals("Level 6")){
			highScore = PlayerPrefs.GetInt("HighScore6", 0);
		}
		if(Application.loadedLevelName.Equals("Level 7")){
			highScore = PlayerPrefs.GetInt("HighScore7", 0);
		}
		if(Application.loadedLevelName.Equals("Level 8")){
			highScore = PlayerPrefs.GetInt("HighScore8", 0);
		}
		if(Application.loadedLevelName.Equals("Level 9")){
			highScore = PlayerPrefs.GetInt("HighScore9", 0);
		}
		if(Application.loadedLevelName.Equals("Level 10")){
			highScore = PlayerPrefs.GetInt("HighScore10", 0);
		}
		if(Application.loadedLevelName.Equals("Level 11")){
			highScore = PlayerPrefs.GetInt("HighScore11", 0);
		}
		if(Application.loadedLevelName.Equals("Level 12")){
			highScore = PlayerPrefs.GetInt("HighScore12", 0);
		}
		if(Application.loadedLevelName.Equals("Level 13")){
			highScore = PlayerPrefs.GetInt("HighScore13", 0);
		}
		if(Application.loadedLevelName.Equals("Level 14")){
			highScore = PlayerPrefs.GetInt("HighScore14", 0);
		}
		if(Application.loadedLevelName.Equals("Level 15")){
			highScore = PlayerPrefs.GetInt("HighScore15", 0);
		}
		if(Application.loadedLevelName.Equals("Level 16")){
			highScore = PlayerPrefs.GetInt("HighScore16", 0);
		}

	}
	/// <summary>
	/// Runs every frame, so the label follows highScore with no extra call; countText must be
	/// assigned or this throws.
	/// </summary>
	void Update()
	{
		// Zero means no Deadly hit has been saved for this level, so it is shown as X; a saved 3
		// is shown as 3.
		if (highScore == 0) {
			countText.text = "X";
				} 
		else {
			countText.text = string.Empty + highScore;
		}
	}
	
	/// <summary>
	/// The Collectable check is a separate if, but an object has one tag, so at most one of the
	/// three branches acts.
	/// </summary>
	void OnTriggerEnter2D(Collider2D target)
	{
		if(target.gameObject.tag == "Collectable")
		{			
			// PlayClipAtPoint plays from a temporary object, so the sound continues after the
			// collectable is destroyed on the next line.
			AudioSource.PlayClipAtPoint(klik, transform.position);
			Destroy(target.gameObject);
		}
		if(target.gameObject.tag == "Deadly")
		{
			OnExplode();		
		}
		else if(target.gameObject.tag == "Done"){
			if(Application.loadedLevelName.Equals("Level 1")){		
				// The flag is set only while the saved count is 0. With HighScore at 2, the level
				// still returns to levelpicker but jelKul1 keeps its old value.
				if( PlayerPrefs.GetInt("HighScore",0) == 0){
					jelKul1 = true;
					Application.LoadLevel("levelpicker");
				}
				else{
					Application.LoadLevel("levelpicker");			
				}
			}
			if(Application.loadedLevelName.Equals("Level 2")){
				if( PlayerPrefs.GetInt("HighScore2",0) == 0){
					jelKul2 = true;
					Application.LoadLevel("levelpicker");					
				}
				else{
					Application.LoadLevel("levelpicker");			
				}
			}
			if(Application.loadedLevelName.Equals("Level 3")){
				if( PlayerPrefs.GetInt("HighScore3",0) == 0){
					jelKul3 = true;
					Application.LoadLevel("levelpicker");
				}
				else{
					Application.LoadLevel("levelpicker");			
				}
			}
			if(Application.loadedLevelName.Equals("level 4")){
				if( PlayerPrefs.GetInt("HighScore4",0) == 0){
					jelKul4 = true;
					Application.LoadLevel("levelpicker");
				}
				else{
					Application.LoadLevel("levelpicker");			
				}
			}
			if(Application.loadedLevelName.Equals("Level 5")){
				if( PlayerPrefs.GetInt("HighScore5",0) == 0){
					jelKul5 = true;
					Application.LoadLevel("levelpicker");
				}
				else{
					Application.LoadLevel("levelpicker");			
				}
			}
			if(Application.loadedLevelName.Equals("Level 6")){
				if( PlayerPrefs.GetInt("HighScore6",0) == 0){
					jelKul6 = true;
					Application.LoadLevel("levelpicker");
				}
				else{
					Application.LoadLevel("levelpicker");			
				}
			}
			if(Application.loadedLevelName.Equals("Level 7")){
				if( PlayerPrefs.GetInt("HighScore7",0) == 0){
					jelKul7 = true;
					Application.LoadLevel("levelpicker");
				}
				else{
					Application.LoadLevel("levelpicker");			
				}
			}
			if(Application.loadedLevelName.Equals("Level 8")){
				if( PlayerPrefs.GetInt("HighScore8",0) == 0){
					jelKul8 = true;
					Application.LoadLevel("levelpicker");
				}
				else{
					Application.LoadLevel("levelpicker");			
				}
			}
			if(Application.loadedLevelName.Equals("Level 9")){
				if( PlayerPrefs.GetInt("HighScore9",0) == 0){
					jelKul9 = true;
					Application.LoadLevel("levelpicker");
				}
				else{
					Application.LoadLevel("levelpicker");			
				}
			}
			if(Application.loadedLevelName.Equals("Level 10")){
				if( PlayerPrefs.GetInt("HighScore10",0) == 0){
					jelKul10 = true;
					Application.LoadLevel("levelpicker");
				}
				else{
					Application.LoadLevel("levelpicker");			
				}
			}
			if(Application.loadedLevelName.Equals("Level 11")){
				if( PlayerPrefs.GetInt("HighScore11",0) == 0){
					jelKul11 = true;
					Application.LoadLevel("levelpicker");
				}
				else{
					Application.LoadLevel("levelpicker");			
				}
			}
			if(Application.loadedLevelName.Equals("Level 12")){
				if( PlayerPrefs.GetInt("HighScore12",0) == 0){
					jelKul12 = true;
					Application.LoadLevel("levelpicker");
				}
				else{
					Application.LoadLevel("levelpicker");			
				}
			}
			if(Application.loadedLevelName.Equals("Level 13")){
				if( PlayerPrefs.GetInt("HighScore13",0) == 0){
					jelKul13 = true;
					Application.LoadLevel("levelpicker");
				}
				else{
					Application.LoadLevel("levelpicker");
				}
			}
			if(Application.loadedLevelName.Equals("Level 14")){
				if( PlayerPrefs.GetInt("HighScore14",0) == 0){
					jelKul14 = true;
					Application.LoadLevel("levelpicker");
				}
				else{
					Application.LoadLevel("levelpicker");			
				}
			}
			if(Application.loadedLevelName.Equals("Level 15")){
				if( PlayerPrefs.GetInt("HighScore15",0) == 0){
					jelKul15 = true;
					Application.LoadLevel("levelpicker");
				}
				else{
					Application.LoadLevel("levelpicker");			
				}
			}
			if(Application.loadedLevelName.Equals("Level 16")){
				if( PlayerPrefs.GetInt("HighScore16",0) == 0){
					jelKul16 = true;
					Application.LoadLevel("levelpicker");
				}
				else{
					Application.LoadLevel("levelpicker");			
				}
			}
		}
	}

	/// <summary>
	/// Adds one to the count that Start loaded, saves it under the current level's key and reloads
	/// the same scene, whose Start then reads the new value. For example, a saved 3 becomes 4 and
	/// the reloaded level shows 4. The first hit turns 0 into 1, so X appears only before any hit.
	/// </summary>
	void OnExplode()
	{
		currentScore = highScore + 1;


		if(Application.loadedLevelName.Equals("Level 1")){

			PlayerPrefs.SetInt(highScoreKey, currentScore);
			PlayerPrefs.SetInt("hajSkor1", hajSkor1);
		}
		if(Application.loadedLevelName.Equals("Level 2")){			
			PlayerPrefs.SetInt("HighScore2", currentScore);
			PlayerPrefs.SetInt("hajSkor2", hajSkor2);
		}
		if(Application.loadedLevelName.Equals("Level 3")){			
			PlayerPrefs.SetInt("HighScore3", currentScore);
			PlayerPrefs.SetInt("hajSkor3", hajSkor3);
		}
		if(Application.loadedLevelName.Equals("level 4")){			
			PlayerPrefs.SetInt("HighScore4", currentScore);
			PlayerPrefs.SetInt("hajSkor4", hajSkor4);
		}
		if(Application.loadedLevelName.Equals("Level 5")){			
			PlayerPrefs.SetInt("HighScore5", currentScore);
			PlayerPrefs.SetInt("hajSkor5", hajSkor5);
		}
		if(Application.loadedLevelName.Equals("Level 6")){			
			PlayerPrefs.SetInt("HighScore6", currentScore);
			PlayerPrefs.SetInt("hajSkor6", hajSkor6);
		}
		if(Application.loadedLevelName.Equals("Level 7")){			
			PlayerPrefs.SetInt("HighScore7", currentScore);
			PlayerPrefs.SetInt("hajSkor7", hajSkor7);
		}
		if(Application.loadedLevelName.Equals("Level 8")){			
			PlayerPrefs.SetInt("HighScore8", currentScore);
			PlayerPrefs.SetInt("hajSkor8", hajSkor8);
		}
		if(Application.loadedLevelName.Equals("Level 9")){			
			PlayerPrefs.SetInt("HighScore9", currentScore);
			PlayerPrefs.SetInt("hajSkor9", hajSkor9);
		}
		if(Application.loadedLevelName.Equals("Level 10")){			
			PlayerPrefs.SetInt("HighScore10", currentScore);
			PlayerPrefs.SetInt("hajSkor10", hajSkor10);
		}
		if(Application.loadedLevelName.Equals("Level 11")){			
			PlayerPrefs.SetInt("HighScore11", currentScore);
			PlayerPrefs.SetInt("hajSkor11", hajSkor11);
		}
		if(Application.loadedLevelName.Equals("Level 12")){			
			PlayerPrefs.SetInt("HighScore12", currentScore);
			PlayerPrefs.SetInt("hajSkor12", hajSkor12);
		}
		if(Application.loadedLevelName.Equals("Level 13")){			
			PlayerPrefs.SetInt("HighScore13", currentScore);
			PlayerPrefs.SetInt("hajSkor13", hajSkor13);
		}
		if(Application.loadedLevelName.Equals("Level 14")){			
			PlayerPrefs.SetInt("HighScore14", currentScore);
			PlayerPrefs.SetInt("hajSkor14", hajSkor14);
		}
		if(Application.loadedLevelName.Equals("Level 15")){			
			PlayerPrefs.SetInt("HighScore15", currentScore);
			PlayerPrefs.SetInt("hajSkor15", hajSkor15);
		}
		if(Application.loadedLevelName.Equals("Level 16")){			
			PlayerPrefs.SetInt("HighScore16", currentScore);
			PlayerPrefs.SetInt("hajSkor16", hajSkor16);
		}

		// The reload by build index happens even when no level name matched, in which case nothing
		// was saved.
		Application.LoadLevel(Application.loadedLevel);
	}
}
