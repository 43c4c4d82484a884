/*
 * Unity component that only stores three public, Inspector-editable settings and defines no
 * behaviour.
 */
using UnityEngine;
public class AdBanner : MonoBehaviour {
	public FlappyScript MainGameLoop;
	public bool showOnTop = true;
	public string AdMobID = string.Empty;
}
