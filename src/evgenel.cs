/*
 * Runs each level's win and fail checks every frame. Start resets the static kill counter, enables
 * the player's FPSController and FPSInputControllerMobile and the weapon's Gun, and clears the
 * menu animator's Win and Fail flags. Update picks a kill threshold by the loaded scene's name; on
 * reaching it, it sets Win, disables those three components and saves a PlayerPrefs key for the
 * next level, which menucontrol reads on its next Start. It then copies the static energy value
 * into the EnergyBar and fails the level when that value is zero or less.
 */
using UnityEngine;
 
public class evgenel : MonoBehaviour {
	
	public GameObject player;
	public GameObject silah;
	public GameObject barGameObject;
    /// <summary>
    /// Static energy value, pushed into the bar each frame; zero or less fails the level. Start
    /// does not reset it, unlike olumsay.
    /// </summary>
    public static int barguncel;
	
	/// <summary>
	/// Loaded scene name, set in Start; the win checks compare it with "1" through "10", so scenes
	/// must be named by level number.
	/// </summary>
	public string bolumadi;
	
	/// <summary>
	/// Static kill count for the current level, shared by all instances; Start sets it to zero and
	/// Update compares it with the thresholds.
	/// </summary>
	public static int olumsay;
	
	public Animator Gamemenu;
	private Animator anim;
	void Start () {		
		olumsay=0;	
		player.gameObject.GetComponent<FPSController>().enabled = true;
		player.gameObject.GetComponent<FPSInputControllerMobile>().enabled = true;
		silah.gameObject.GetComponent<Gun>().enabled = true;
		anim = Gamemenu.GetComponent<Animator>();
        // Both result flags start false so the menu shows neither outcome until Update sets one
        // through Gamemenu.
        anim.SetBool("Win", false);
        anim.SetBool("Fail", false);
		bolumadi=Application.loadedLevelName;	
	}

	// Update is called once per frame
	void Update () {
		Debug.Log("OLUMSAY "+olumsay);
		// Win thresholds: levels 1-2 need 1 kill, 3-5 need 2, 6-10 need 3. At least the target is
		// tested, so a kill count that jumps past it between two frames still wins.
		if (bolumadi=="1" && olumsay >=1){
			Gamemenu.SetBool ("Win", true);  
			player.gameObject.GetComponent<FPSController>().enabled = false;	
			player.gameObject.GetComponent<FPSInputControllerMobile>().enabled = false;
			silah.gameObject.GetComponent<Gun>().enabled = false;	
			// Once the threshold is met this branch runs again every frame, so the components stay
			// disabled and the key is rewritten with the same value 1.
			PlayerPrefs.SetInt ("Level2",1);
		}		
		else if (bolumadi=="2" && olumsay >=1){
			Gamemenu.SetBool ("Win", true);  
			player.gameObject.GetComponent<FPSController>().enabled = false;	
			player.gameObject.GetComponent<FPSInputControllerMobile>().enabled = false;
			silah.gameObject.GetComponent<Gun>().enabled = false;	
			PlayerPrefs.SetInt ("Level3",1);
		}		
		else if (bolumadi=="3" && olumsay >=2){
			Gamemenu.SetBool ("Win", true);  
			player.gameObject.GetComponent<FPSController>().enabled = false;	
			player.gameObject.GetComponent<FPSInputControllerMobile>().enabled = false;
			silah.gameObject.GetComponent<Gun>().enabled = false;	
			PlayerPrefs.SetInt ("Level4",1);
		}		
		else if (bolumadi=="4" && olumsay >=2){
			Gamemenu.SetBool ("Win", true);  
			player.gameObject.GetComponent<FPSController>().enabled = false;	
			player.gameObject.GetComponent<FPSInputControllerMobile>().enabled = false;
			silah.gameObject.GetComponent<Gun>().enabled = false;	
			PlayerPrefs.SetInt ("Level5",1);
		}		
		else if (bolumadi=="5" && olumsay >=2){
			Gamemenu.SetBool ("Win", true);  
			player.gameObject.GetComponent<FPSController>().enabled = false;	
			player.gameObject.GetComponent<FPSInputControllerMobile>().enabled = false;
			silah.gameObject.GetComponent<Gun>().enabled = false;	
			PlayerPrefs.SetInt ("Level6",1);
		}
		else if (bolumadi=="6" && olumsay >=3){
			Gamemenu.SetBool ("Win", true);  
			player.gameObject.GetComponent<FPSController>().enabled = false;	
			player.gameObject.GetComponent<FPSInputControllerMobile>().enabled = false;
			silah.gameObject.GetComponent<Gun>().enabled = false;	
			PlayerPrefs.SetInt ("Level7",1);
		}		
		else if (bolumadi=="7" && olumsay >=3){
			Gamemenu.SetBool ("Win", true);  
			player.gameObject.GetComponent<FPSController>().enabled = false;	
			player.gameObject.GetComponent<FPSInputControllerMobile>().enabled = false;
			silah.gameObject.GetComponent<Gun>().enabled = false;	
			PlayerPrefs.SetInt ("Level8",1);
		}		
		else if (bolumadi=="8" && olumsay >=3){
			Gamemenu.SetBool ("Win", true);  
			player.gameObject.GetComponent<FPSController>().enabled = false;	
			player.gameObject.GetComponent<FPSInputControllerMobile>().enabled = false;
			silah.gameObject.GetComponent<Gun>().enabled = false;	
			PlayerPrefs.SetInt ("Level9",1);
		}		
		else if (bolumadi=="9" && olumsay >=3){
			Gamemenu.SetBool ("Win", true);  
			player.gameObject.GetComponent<FPSController>().enabled = false;	
			player.gameObject.GetComponent<FPSInputControllerMobile>().enabled = false;
			silah.gameObject.GetComponent<Gun>().enabled = false;	
			PlayerPrefs.SetInt ("Level10",1);
		}		
		else if (bolumadi=="10" && olumsay >=3){
			Gamemenu.SetBool ("Win", true);  
			player.gameObject.GetComponent<FPSController>().enabled = false;	
			player.gameObject.GetComponent<FPSInputControllerMobile>().enabled = false;
			silah.gameObject.GetComponent<Gun>().enabled = false;		
		}
    //enerji bari olayı
        EnergyBar bar = barGameObject.GetComponent<EnergyBar>();
        bar.valueCurrent = barguncel;
		
		Debug.Log("GENEL ENER"+barguncel);
		
        // Independent of the win checks above, so Win and Fail can both be set in the same frame,
        // e.g. killing the last enemy while energy reaches 0.
        if (barguncel <= 0)
        {
            player.gameObject.GetComponent<FPSController>().enabled = false;
            player.gameObject.GetComponent<FPSInputControllerMobile>().enabled = false;
            silah.gameObject.GetComponent<Gun>().enabled = false;
            Gamemenu.SetBool("Fail", true);
        }
	}
}
