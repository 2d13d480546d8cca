/*
 * Plays the game-over screen. Start moves, rotates and scales the title, character and buttons in
 * with staggered iTween delays, and after 1.5 s ShowScore reveals the score texts, runs the
 * LEVELFAIL page actions, submits the best score to the leaderboard and checks achievements. When
 * the character's move completes, a chain of sounds plays, ending in background music.
 */
using UnityEngine;
using System.Collections;

public class GameOver : MonoBehaviour 
{

	public GameObject Tittle;
	public GameObject Char;
	public GameObject PlayBt;
	public GameObject Mg;
	public GameObject Lb;
	public GameObject score_btns;
	public GameObject Home;

	public TextMesh Score;
	public TextMesh BestScore;


	void Start () 
	{

		iTween.MoveTo(Tittle, iTween.Hash("x", 2.58, "y", 6, "z", 0, "time", 0.5, "delay", 0));
		iTween.RotateTo(Tittle, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.6, "delay", 0.2, "easetype", iTween.EaseType.easeOutBounce));

		// The oncompletetarget setting sends the callback to this object, so playAnimSound runs
		// here once the character has landed at about 0.9 s (0.6 delay plus 0.3 time).
		iTween.MoveTo(Char, iTween.Hash("x", -2.7, "y", 5.25, "z", 0, "time", 0.3, "delay", 0.6, "oncomplete", "playAnimSound", "oncompletetarget", this.gameObject));
		
		iTween.MoveTo(PlayBt, iTween.Hash("x", -0.7, "y", -0.4, "z", 0, "time", 0.8, "delay", 1.6));

		iTween.MoveTo(score_btns, iTween.Hash("x", 1.56, "y", -4.22, "z", -2.39, "time", 0.5, "delay", 1.4));
		iTween.RotateTo(score_btns, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.5, "delay", 1.6));

		iTween.MoveTo(Mg, iTween.Hash("y", -3.58, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Mg, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.5, "delay", 1));

		iTween.MoveTo(Lb, iTween.Hash("y", -2.17, "time", 0.5, "delay", 1.4, "easetype", iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Lb, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.5, "delay", 1.4));

		iTween.MoveTo(Home, iTween.Hash("x", -0.93, "y", -3.7, "time", 0.5, "delay", 1.8, "easetype", iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Home, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.5, "delay", 1.8));
			
		// At 1.5 s the Home button is still moving, since its tween ends at 2.3 s (1.8 delay plus
		// 0.5 time), so the scores appear while buttons are still animating in.
		Invoke("ShowScore", 1.5f);
	}

	void playAnimSound()
	{
		SoundManager.Instance.PlayAudioClip(AllSounds.Instance.OtherSounds[5]);
		// Clip 4 follows once clip 5 has played.
		StartCoroutine(playLevelFailSound(AllSounds.Instance.OtherSounds[5].length));
	}

	IEnumerator playLevelFailSound(float waitTime)
	{	
		yield return new WaitForSeconds(waitTime);
		SoundManager.Instance.PlayAudioClip(AllSounds.Instance.OtherSounds[4]);
		// Waiting out clip 4's length before the background music starts keeps the music from
		// overlapping the fail sound.
		yield return new WaitForSeconds(AllSounds.Instance.OtherSounds[4].length);
		BGSoundManager.Instance.PlayAudioClip(AllSounds.Instance.BGSounds[0]);		
	}

	void ShowScore()
	{

		if (gameConfigs.mee) {
			gameConfigs.mee.runActions (gameConfigs.LEVELFAIL_page);
		}

		Score.gameObject.SetActive(true);
		BestScore.gameObject.SetActive(true);
		Score.text = PlayerCollision.Score.ToString();
		// GetInt returns 0 when the BestScore key has never been saved.
		BestScore.text = PlayerPrefs.GetInt("BestScore").ToString();

		//post the score to google leaderboard
		PlayGameServices.submitScore(GSConfig.LB_1, GUI_Menu.myScript.BestScore);

		// Achievements are checked after every game over.
		GSConfig.checkAchievments ();
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
