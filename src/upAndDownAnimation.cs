/*
 * While Move is true, each Update sets y to the start height plus 0.2·sin(2·time) and sets z to 0.
 */
using UnityEngine;

public class upAndDownAnimation : MonoBehaviour {

	public bool isPower;
	public bool Move = true;
	float startY;

	void Start () {
		startY = transform.position.y;
	}

	void Update () {
		if(Move)
			transform.position = new Vector3(transform.position.x, startY + 0.2f * (float)System.Math.Sin(Time.time * 2), 0);
	}
}
