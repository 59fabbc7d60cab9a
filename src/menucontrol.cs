/*
 * Drives the main menu and level select. Start first shows every level object from level2 to
 * level10, then reads the PlayerPrefs keys Level2 to Level10, which evgenel saves on a win, and
 * hides each object whose value is exactly 1. The public methods are handlers that load scenes "1"
 * to "10" by name, open external links or set the menu animator's Level flag.
 */
using UnityEngine;
 
public class menucontrol : MonoBehaviour {
	
	public Animator menu;
	private Animator anim;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;
	public GameObject level9;
	public GameObject level10;
	
	/// <summary>
	/// Copies of the saved flags, filled in Start; PlayerPrefs.GetInt returns 0 for a missing key,
	/// so unplayed levels leave their objects shown.
	/// </summary>
	public int level2ac;
	public int level3ac;
	public int level4ac;
	public int level5ac;
	public int level6ac;
	public int level7ac;
	public int level8ac;
	public int level9ac;
	public int level10ac;
	
	void Start () {
		anim = menu.GetComponent<Animator>();
		// Showing every object first means only the saved flags decide which ones end up hidden.
		level2.SetActive(true);
		level3.SetActive(true);
		level4.SetActive(true);
		level5.SetActive(true);
		level6.SetActive(true);
		level7.SetActive(true);
		level8.SetActive(true);
		level9.SetActive(true);
		level10.SetActive(true);
		
		level2ac=(PlayerPrefs.GetInt("Level2"));
		level3ac=(PlayerPrefs.GetInt("Level3"));
		level4ac=(PlayerPrefs.GetInt("Level4"));
		level5ac=(PlayerPrefs.GetInt("Level5"));
		level6ac=(PlayerPrefs.GetInt("Level6"));
		level7ac=(PlayerPrefs.GetInt("Level7"));
		level8ac=(PlayerPrefs.GetInt("Level8"));
		level9ac=(PlayerPrefs.GetInt("Level9"));
		level10ac=(PlayerPrefs.GetInt("Level10"));
		
		// Only the exact value 1 hides the object; any other stored number leaves it visible.
		if (level2ac==(1)){
			level2.SetActive(false);	
		}
		if (level3ac==(1)){
			level3.SetActive(false);	
		}
		if (level4ac==(1)){
			level4.SetActive(false);	
		}
		if (level5ac==(1)){
			level5.SetActive(false);	
		}
		if (level6ac==(1)){
			level6.SetActive(false);	
		}
		if (level7ac==(1)){
			level7.SetActive(false);	
		}
		if (level8ac==(1)){
			level8.SetActive(false);	
		}
		if (level9ac==(1)){
			level9.SetActive(false);	
		}
		if (level10ac==(1)){
			level10.SetActive(false);	
		}
	}
	 
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Scene names are the level numbers and must match the names evgenel compares; level 1 has no
	/// object or saved flag.
	/// </summary>
	public void Level1(){
    Application.LoadLevel("1");
}
 public void Level2(){
    Application.LoadLevel("2");
}
	public void Level3(){
    Application.LoadLevel("3");
}
	public void Level4(){
    Application.LoadLevel("4");
}
	public void Level5(){
    Application.LoadLevel("5");
}
	public void Level6(){
    Application.LoadLevel("6");
}
	public void Level7(){
    Application.LoadLevel("7");
}
	public void Level8(){
    Application.LoadLevel("8");
}
	public void Level9(){
    Application.LoadLevel("9");
}
	public void Level10(){
    Application.LoadLevel("10");
}
	public void facebook(){
	      Application.OpenURL("https://www.facebook.com/samplestudiogames");
	}
	public void allgames(){
	      Application.OpenURL("market://search?q=pub:SampleStudio");
	}
	public void startbutton()
	{
    	// Sets the Level bool on the menu animator; what that shows depends on its animator
    	// controller.
    	menu.SetBool ("Level", true);
	}
	
	
}
