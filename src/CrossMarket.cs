/*
 * Draws a rotating icon button in the upper right that opens its paired link; a PlayerPrefs
 * counter carries the rotation across sessions, and a static flag that Hide clears stops the
 * drawing.
 */
using UnityEngine;

public class CrossMarket : MonoBehaviour {
	
	private static CrossMarket instance;
	public static CrossMarket Instance
	{
		get
		{
			return instance;
		}
	}
	
	public Texture2D[] tex;
	public string[] links;
	public int num;
	public Rect iconRect;
	public Rect iconRectBackground;
	public Texture2D currTex;
	public Texture2D backgroundTex;
	string link;
	
	public GUIStyle crossMarketStyle;
	
	
	static bool show = true;
	
	void Awake()
	{
		instance = this;
	}
	// Use this for initialization
	void Start () 
	{
		float sw = Screen.width;
		float sh = Screen.height;
		iconRect = new Rect(sw*0.82f, sh*0.05f, sw*0.15f, sw*0.15f);
		iconRectBackground = new Rect(sw*0.82f, sh*0.055f+sw*0.15f, sw*0.15f, sw*0.04f);
		
		ShowAd();
	}
	
	public void ShowAd ()
	{
		
		num = PlayerPrefs.GetInt("crossmarketNum", 0);
		// The stored count only grows, so wrapping keeps the index in range: with 3 textures, a
		// stored 4 shows tex[1] and saves 2. links needs at least as many entries as tex.
		num = num % tex.Length;
		currTex = tex[num];
		link = links[num];
		num ++;
		PlayerPrefs.SetInt("crossmarketNum", num);

		show = true;
	}
	
	public static void Hide()
	{
		show = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI()
	{
		
		if (show)
		{	
			
			
			GUI.DrawTexture(iconRectBackground, backgroundTex);
			crossMarketStyle.normal.background = currTex;
			if (GUI.Button(iconRect, "", crossMarketStyle))
			{
				Application.OpenURL(link);
				ShowAd();
			}
		}
		
	}
}
