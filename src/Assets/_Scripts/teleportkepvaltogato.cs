/*
 * Loops a renderer's texture through 24 loaded frames, advancing one frame every two fixed steps
 * and wrapping from 23 back to 0.
 */
using UnityEngine;

public class teleportkepvaltogato : MonoBehaviour {

	
	public Texture2D[] kepek;
	public Texture2D tex;
	public int szamlalo;
	// Use this for initialization
	void Start () {
		kepek = new Texture2D[24];
		szamlalo = 0;
		for (int i = 0; i < 24; i++)
		{
			tex = Resources.Load("TeleportAnim" + i) as Texture2D;
			kepek[i] = tex;
		}
	
	}
	
	void FixedUpdate () {
		szamlalo++;
		renderer.material.mainTexture = kepek[(szamlalo / 2) % 24];
	}
}
