/*
 * Spawns a random obstacle at the spawner's x and a random y, then reschedules itself through
 * Invoke after a random delay. Scores below 2 restore the _tmp copies from the public settings,
 * and multiples of moduloIncrease shorten both delay bounds.
 */
using UnityEngine;

public class SpawnerScript : MonoBehaviour {

	GameObject SpawnObject; // 파이프의 경우 기본파이프 


	public GameObject[] SpawnObjects; // 파이프의 경우 Pipe, Pipeblank, Powerup, Powerdown, Stickyblank 노말 파이프, 빈파이프, 이동속도파이프, 속도다운파이프, 새 죽음판정 블록
	public ScoreManagerScript Score;
	

	public float timeMin = 0.7f;
	public float timeMax = 2.0f;
	
	public float minY = -0.24f;
	public float maxY = 0.24f;

	private float timeMin_tmp;
	private float timeMax_tmp;
	private float minY_tmp;
	private float maxY_tmp;

	public float IncreaseDifficulty = 0.5f;
	public float MinimumTimeMin = 2.0f;
	public int moduloIncrease = 10;



	void Start () {
		Spawn();
		ResetValues();

		
	}
	void ResetValues(){
		timeMin_tmp = timeMin;
		timeMax_tmp = timeMax;
		minY_tmp = minY;
		maxY_tmp = maxY;
	}
	void Spawn(){
		if(Score.getScore() < 2)
			ResetValues();

		// This runs on every spawn, so while the score stays at a multiple, both bounds shrink
		// again each time.
		if((Score.getScore() % moduloIncrease == 0) && Score.getScore()>0 && timeMin_tmp > MinimumTimeMin)
		{
			timeMin_tmp -= IncreaseDifficulty;
			timeMax_tmp -= IncreaseDifficulty;
		}
		SpawnObject = SpawnObjects[Random.Range(0, SpawnObjects.Length)];
		// Only spawns while playing, yet the next call is still scheduled below, keeping the loop
		// alive.
		if(GameStateManager.GameState == GameState.Playing){

			float randomY = Random.Range(minY_tmp, maxY_tmp);
			GameObject obj = Instantiate(SpawnObject, new Vector3(transform.position.x, randomY, 0), Quaternion.identity);

			if(!obj.GetComponent<upAndDownAnimation>().isPower)
				obj.GetComponent<upAndDownAnimation>().Move = false;
        }    
		Invoke("Spawn", Random.Range(timeMin_tmp, timeMax_tmp));
    }
	
}
