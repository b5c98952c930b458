/*
 * Fades all of this object's renderer materials over three seconds: iTween tweens a value between
 * 1 and 0 and calls setAlpha each update to apply it as alpha.
 */
using UnityEngine;

class FadeMaterials : MonoBehaviour {
	public void FadeOut() {
		iTween.ValueTo(this.gameObject, iTween.Hash("from", 1f, "to", 0.0f, "time", 3.0f, "easetype", "linear", "onupdate", "setAlpha"));
	}
	
	public void FadeIn() {
		iTween.ValueTo(this.gameObject, iTween.Hash("from", 0f, "to", 1f, "time", 3.0f, "easetype", "linear", "onupdate", "setAlpha"));
	}
	
	public void setAlpha(float newAlpha) {
		foreach (Material material in renderer.materials) {
			material.color = new Color(material.color.r, material.color.g, material.color.b, newAlpha);
		}
	}
}
