/*
 * An empty MonoBehaviour: no fields, and no Start or Update.
 */
using UnityEngine;

public class FlappyScript : MonoBehaviour {
}
