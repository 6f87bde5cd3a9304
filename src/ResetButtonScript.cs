using UnityEngine;

public class ResetButtonScript : MonoBehaviour {


	/// <summary>
	/// Clears all sixteen high scores and Perfect flags together. Scores are stored as 0 rather than
	/// deleted. The Explode flags are set only in memory here.
	/// </summary>
	public void KliknutoReset()
	{
		PlayerPrefs.SetInt ("HighScore", 0);
		Explode.jelKul1 = false;
		PlayerPrefs.SetInt ("HighScore2", 0);
		Explode.jelKul2 = false;
		PlayerPrefs.SetInt ("HighScore3", 0);
		Explode.jelKul3 = false;
		PlayerPrefs.SetInt ("HighScore4", 0);
		Explode.jelKul4 = false;
		PlayerPrefs.SetInt ("HighScore5", 0);
		Explode.jelKul5 = false;
		PlayerPrefs.SetInt ("HighScore6", 0);
		Explode.jelKul6 = false;
		PlayerPrefs.SetInt ("HighScore7", 0);
		Explode.jelKul7 = false;
		PlayerPrefs.SetInt ("HighScore8", 0);
		Explode.jelKul8 = false;
		PlayerPrefs.SetInt ("HighScore9", 0);
		Explode.jelKul9 = false;
		PlayerPrefs.SetInt ("HighScore10", 0);
		Explode.jelKul10 = false;
		PlayerPrefs.SetInt ("HighScore11", 0);
		Explode.jelKul11 = false;
		PlayerPrefs.SetInt ("HighScore12", 0);
		Explode.jelKul12 = false;	
		PlayerPrefs.SetInt ("HighScore13", 0);
		Explode.jelKul13 = false;
		PlayerPrefs.SetInt ("HighScore14", 0);
		Explode.jelKul14 = false;
		PlayerPrefs.SetInt ("HighScore15", 0);
		Explode.jelKul15 = false;
		PlayerPrefs.SetInt ("HighScore16", 0);
		Explode.jelKul16 = false;
		
	}

}
