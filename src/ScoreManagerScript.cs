/*
 * Stores the score and shows it as up to three digit images, taking each digit's sprite from
 * numberSprites by index and hiding the tens and hundreds images when the score doesn't need them.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManagerScript : MonoBehaviour {
	int Score ;
	public Sprite[] numberSprites;
	public Image Units;
	public Image Tens;
	public Image Hundreds;
	// Use this for initialization
	void Awake () {
		
	}

	public int getScore(){
		return Score;
	}
	/// <summary>
	/// For 347, hundreds shows sprite 3, TempScore is 47, so tens shows 4 and units 7.
	/// </summary>
	public void setScore(int x){
		Score = x;
		if(Score < 10){
			//Units가 0~9까지 늘어나도록
			Units.sprite = numberSprites[Score];
			Hundreds.gameObject.SetActive(false);
			Tens.gameObject.SetActive(false);
		}
		//10 <= score < 100
		else if(Score >= 10 && Score < 100){
			Tens.gameObject.SetActive(true);
			Hundreds.gameObject.SetActive(false);
			Tens.sprite = numberSprites[Score/10];
			Units.sprite = numberSprites[Score%10];
		}
		else if(Score >= 100){
			Hundreds.gameObject.SetActive(true);
			Tens.gameObject.SetActive(true);
			Hundreds.sprite = numberSprites[Score/100];
			int TempScore = Score % 100;
			Tens.sprite = numberSprites[TempScore / 10];
			Units.sprite = numberSprites[TempScore % 10];

		}
	}
}
