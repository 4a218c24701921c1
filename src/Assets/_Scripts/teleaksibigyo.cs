/*
 * Cycles a renderer's texture through 24 frames forward then backward, one frame per fixed step.
 * While valtogassaakepeket is false it holds on the middle frame instead.
 */
using UnityEngine;

public class teleaksibigyo : MonoBehaviour {
	public Texture2D[] kepek;
	public Texture2D tex;
	public int szamlalo;
	public bool valtogassaakepeket;
	// Use this for initialization
	void Start () {
		kepek = new Texture2D[48];
		szamlalo = 0;
		valtogassaakepeket = true;
		for (int i = 0; i < 48; i++)
		{
			kepek[i] = Resources.Load("CargerAnim" + 0) as Texture2D;
		}
		// Index i and 47 - i get the same frame, so slots 24 to 47 replay frames 23 to 0, and
		// kepek[24] is frame 23.
		for (int i = 0; i < 24; i++)
		{
			tex = Resources.Load("CargerAnim" + i) as Texture2D;
			kepek[i] = tex;
			kepek[47 - i] = tex;
		}
	
	}
	
	void FixedUpdate () 
	{
		if (valtogassaakepeket)
		{
			szamlalo++;
			renderer.material.mainTexture = kepek[szamlalo % 48];
		}
		else
			renderer.material.mainTexture = kepek[24];
	}
}
