/*
 * Holds one grid tile's type, its row and column, and a four-slot table of which directions a move
 * may leave it. setDefaultFlowing fills that table from the tile type. setCanFlowConverter then
 * rotates the table into a different slot order, so it has to run after the defaults are set, and
 * only once per fill. teleplatformanim reads iii and jjj from the same game object as a moving
 * platform's row and column.
 */
using UnityEngine;

public class sctalaj : MonoBehaviour
{
	
	/// <summary>
	/// Sets flowing from tipus, where 1 opens a direction and 0 closes it. A tipus with no case
	/// leaves the array as it was, which for a fresh tile is all zeros.
	/// </summary>
	public void setDefaultFlowing()
	{
		switch(tipus)
		{
		    //flowing array indexek: 0 = balra tud lépni, 1 = felfele tud lépni, 2 = jobbra tud lépni, 3 = lefele tud lépni
			//Tojás
			case 4:
	            flowing[0] = 1;
	            flowing[1] = 1;
	            flowing[2] = 1;
	            flowing[3] = 1;
	            break;
			case 5:
	            flowing[0] = 1;
	            flowing[1] = 0;
	            flowing[2] = 1;
	            flowing[3] = 0;
	            break;
			case 6:
	            flowing[0] = 1;
	            flowing[1] = 1;
	            flowing[2] = 1;
	            flowing[3] = 0;
	            break;
			case 7:
	            flowing[0] = 1;
	            flowing[1] = 0;
	            flowing[2] = 0;
	            flowing[3] = 0;
	            break;
			case 8:		
	            flowing[0] = 1;
	            flowing[1] = 0;
	            flowing[2] = 0;
	            flowing[3] = 1;
	            break;
			//Sárga Tojás
			case 14:
	            flowing[0] = 1;
	            flowing[1] = 1;
	            flowing[2] = 1;
	            flowing[3] = 1;
	            break;
			case 15:
	            flowing[0] = 1;
	            flowing[1] = 0;
	            flowing[2] = 1;
	            flowing[3] = 0;
	            break;
			case 16:
	            flowing[0] = 1;
	            flowing[1] = 1;
	            flowing[2] = 1;
	            flowing[3] = 0;
	            break;
			case 17:
	            flowing[0] = 1;
	            flowing[1] = 0;
	            flowing[2] = 0;
	            flowing[3] = 0;
	            break;
			case 18:
	            flowing[0] = 1;
	            flowing[1] = 0;
	            flowing[2] = 0;
	            flowing[3] = 1;
	            break;
			//Piros és zöld nyíl
			case 40:
	            flowing[0] = 1;
	            flowing[1] = 0;
	            flowing[2] = 1;
	            flowing[3] = 0;
	            break;
			case 41:
	            flowing[0] = 1;
	            flowing[1] = 1;
	            flowing[2] = 1;
	            flowing[3] = 0;
	            break;
			case 42:
	            flowing[0] = 1;
	            flowing[1] = 0;
	            flowing[2] = 0;
	            flowing[3] = 1;
	            break;
			//Forgató
			case 50:
			case 51:
			case 52:
			case 53:
			case 54:
			case 55:
			case 56:
			case 57:
	            flowing[0] = 1;
	            flowing[1] = 1;
	            flowing[2] = 1;
	            flowing[3] = 1;
	            break;
			//Teleport
			case 60:
			case 62:
			case 64:
			case 66:
			case 68:
			case 70:
			case 72:
			case 74:
			case 76:
			case 78:
	            flowing[0] = 1;
	            flowing[1] = 0;
	            flowing[2] = 1;
	            flowing[3] = 0;
	            break;
			case 61:
			case 63:
			case 65:
			case 67:
			case 69:
			case 71:
			case 73:
			case 75:
			case 77:
			case 79:
	            flowing[0] = 1;
	            flowing[1] = 1;
	            flowing[2] = 1;
	            flowing[3] = 1;
	            break;
			//Teleportválogató
			case 880:
	            flowing[0] = 0;
	            flowing[1] = 1;
	            flowing[2] = 0;
	            flowing[3] = 1;
	            break;
			//Terepplatform
			case 89:
	            flowing[0] = 1;
	            flowing[1] = 0;
	            flowing[2] = 1;
	            flowing[3] = 0;
	            break;
			//Mozgó terepplatformok
			case 95:
			case 96:
	            flowing[0] = 1;
	            flowing[1] = 1;
	            flowing[2] = 1;
	            flowing[3] = 1;
	            break;
		}
	}
	
	/// <summary>
	/// Selects the pattern in setDefaultFlowing. For example, 50 through 57 all open every
	/// direction, and 880 opens only slots 1 and 3.
	/// </summary>
	public int tipus;
	/// <summary>
	/// Row of the tile. A platform moving along x keeps it as its fixed row, and one moving along z
	/// starts from it. jjj is the matching column, used the other way round.
	/// </summary>
	public int iii;
	public int jjj;
	
	//arra kell, hogy a teleportválogatók be tudják állítani, hogy az adott
	//mező flowingjába a teleport hova tud belépni.
	public bool ajtokibe;
	public int ajtoiii;
	public int ajtojjj;
	
	public int szog;
	
	//flowing array indexek: 0 = balra tud lépni, 1 = felfele tud lépni, 2 = jobbra tud lépni, 3 = lefele tud lépni
	public int[] flowing = new int[4];
	/// <summary>
	/// Runs once per tile instance. GameObject.Find returns null when no object is named CubeKod,
	/// and the GetComponent call would then throw.
	/// </summary>
	void Start () {
		GameObject.Find("CubeKod").GetComponent<scriptrobot>().setPipec(1);
	}
	
	//Mivel a flowingot most különbözőképpen található meg a gamekodban és a használatánál, erre a függvényre van szükség.
	public void setCanFlowConverter()
	{
		// Rotates the four slots right by one, so [a,b,c,d] becomes [d,a,b,c]. For tipus 5,
		// [1,0,1,0] becomes [0,1,0,1], and for tipus 8, [1,0,0,1] becomes [1,1,0,0]. Each call
		// shifts again, so two calls give [c,d,a,b].
		int temp = flowing[3];
		int temp2 = flowing[0];
		flowing[0] = flowing[3];
		temp = flowing[1];
		flowing[1] = temp2;
		temp2 = flowing[2];
		flowing[2] = temp;
		flowing[3] = temp2;
	}
}
