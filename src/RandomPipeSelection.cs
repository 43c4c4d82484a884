using UnityEngine;

public class RandomPipeSelection : MonoBehaviour {

	public Transform top;
	public Transform bottom;
	public GameObject[] pipes;
	void Start () {
			//Random build the terrain
		//pipes.length 배열의 크기 
		//첫번째 case를 빼놔서 -1
			int select = Random.Range(1,pipes.Length);
		//1부터 pipe 배열 개수에서 -1까지 무작위로 뽑아냄
		//Instantiate 복제생성
		GameObject upPipe = Instantiate(pipes[select], top.position, Quaternion.identity);
		// Only the top piece takes its anchor's rotation.
		upPipe.transform.localRotation = top.transform.rotation;
		
			//Attach terrain to the parent
		upPipe.transform.parent = transform;
		

		// Random.Range with ints excludes the upper bound, so indices run from 1 to Length-1. For
		// example, five entries give 1, 2, 3 or 4, and index 0 is never picked.
		select = Random.Range(1,pipes.Length);
		//1부터 pipe 배열 개수에서 -1까지 무작위로 뽑아냄
		//Instantiate 복제생성
		GameObject downPipe = Instantiate (pipes[select], bottom.position, Quaternion.identity);
		
		//Attach terrain to the parent
		downPipe.transform.parent = transform;

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
