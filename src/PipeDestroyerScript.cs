/*
 * Destroys the parent of any trigger collider entering with one of five obstacle tags.
 */
using UnityEngine;

class PipeDestroyerScript : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.tag == "Pipe" || col.tag == "Pipeblank" || col.tag == "powerup" || col.tag == "powerdown" || col.tag == "sticky")
		{
			Destroy(col.gameObject.transform.parent.gameObject);
		}
	}
}
