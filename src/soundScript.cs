/*
 * Starts two looping audio sources when the scene begins and applies a saved music setting: a
 * stored musicstate other than 0 mutes both and shows the menu's sound-off button.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class soundScript : MonoBehaviour {

	public AudioSource[]  gameAudio;
	
	private  static soundScript soundInstance;
	
	public static soundScript SoundInstance{
		get{
			return soundInstance;
		}
	}

	// Use this for initialization
	void Awake()
	{
		soundInstance = this;
	}
	
	void Start () {
		
		gameAudio[0].Play();
		gameAudio[1].Play();
		
		gameAudio[0].loop = true;
		gameAudio[1].loop = true;
	
		// Hidden first so the unmuted default holds when no musicstate key exists.
		guiScript.GameMangInstance.soundOffbtnForMenu.SetActive(false);
		
		if(PlayerPrefs.HasKey("musicstate")){
			int state = PlayerPrefs.GetInt("musicstate");
			if(state == 0){
				guiScript.GameMangInstance.soundOffbtnForMenu.SetActive(false);
			}
			else{
				 gameAudio[0].mute = true;
				 gameAudio[1].mute = true;
				 guiScript.GameMangInstance.soundOffbtnForMenu.SetActive(true);
			}
		}
		
		
	}
	
	
	void Update () {
	}
	
	void  SoundBtnFun(){ 
	}
	
	}
