using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class FogtoColor : MonoBehaviour {
	// Use this for initialization
	void OnEnable () {
		// Changes the shared material, so every renderer using it gets this rim colour.
		GetComponent<Renderer>().sharedMaterial.SetColor("_RimColor", RenderSettings.fogColor);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
