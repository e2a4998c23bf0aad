/*
 * Runs a shop screen whose only handled input is a back button. Start syncs the background music
 * with gamestatics.isMusicOn and scales the back texture. Update sends each mouse press position
 * to CheckOnClick. On a hit, CheckOnClick plays the back sound, sets gamestatics.nextMenu to
 * GameMenus.bussel and loads the next level.
 */
using UnityEngine;
using System;

public class shop : MonoBehaviour {

    GUITexture  musicOn, musicOff;
    GUITexture soundOn, soundOff;
    GUITexture soundText, musicText;
    public GUISkin uiskin;
    GUITexture back;
    GameObject bgmusic, btnsound, backbtnsound;
    bool clicked;

	void Start () {
		
		
		
		backbtnsound = GameObject.Find("BackButtonSound");
        
		
		bgmusic = GameObject.Find("BGMusic");
		checkBgSound();
		btnsound = GameObject.Find("ButtonSound");            
        
            
        
        back=GameObject.Find ("back").GetComponent<GUITexture>();
        
        resize.buttoncalculations(back.gameObject.GetComponent<GUITexture>().pixelInset.width,back.gameObject.GetComponent<GUITexture>().pixelInset.height);
		// Scaled with the same resize statics as on the other screens, so this line must follow
		// its buttoncalculations call.
		back.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);
        


    }
	
	
	
    
	void CheckOnClick(Vector2 pos)
	{

        clicked = false;
       // Only the screen rectangle is tested here, with no HitTest fallback and no active check.
       if (back.GetScreenRect().Contains(pos))
        {
            
            playBackbtnSound();
            gamestatics.nextMenu= GameMenus.bussel;
              BusMovement.debugStamnt="loading from shop pagr";
           	gamestatics.LoadNextLevel() ;
            
        }
    }
    
    void Update()
    {
        Vector2 MousePos = Input.mousePosition;
        if (Input.GetMouseButtonDown(0))
        {
            print("clicked");
            CheckOnClick(MousePos);

        }
    }
   
   
    void playbtnSound()
	{
      
		if(gamestatics.isSoundOn)
		{
			btnsound.GetComponent<AudioSource>().Play();
		}
	}

    void checkBgSound()
	{
      
		if(gamestatics.isMusicOn)
		{
			bgmusic.GetComponent<AudioSource>().Play();
		
		}
		else
		{
			bgmusic.GetComponent<AudioSource>().Stop();
	
		}
	}
    
    void playBackbtnSound()
	{
      
		// The back sound plays only when sound is enabled.
		if(gamestatics.isSoundOn)
		{
			backbtnsound.GetComponent<AudioSource>().Play();
		}
	}
    
	
}
