/*
 * Runs an options screen made of on/off GUITexture pairs for music, sound and steer-versus-tilt
 * control, plus a back button and a drawn title. Start finds each texture by name, scales it
 * through resize, and shows the half of each pair that matches gamestatics.isMusicOn,
 * gamestatics.isSoundOn and the stored control mode. Update hands each new mouse press or touch
 * start to CheckOnClick. CheckOnClick swaps the visible half of a pair, updates gamestatics and
 * PlayerPrefs, and starts or stops audio. The clicked field is reset for every new press and set
 * by each toggle that fires.
 */
using UnityEngine;
using System;

public class options : MonoBehaviour {

    /// <summary>
    /// In each on/off pair, Start and CheckOnClick always leave one half active and the other
    /// inactive. CheckOnClick uses activeInHierarchy to tell which half the player sees.
    /// </summary>
    GUITexture musicOn, musicOff;
    GUITexture soundOn, soundOff;
    GUITexture soundText, musicText;
    GUITexture steerOn, steerOff, tiltOn, tiltOff, tiltText, steerText,textcontrol;
    GUITexture strip;
    public GUISkin uiskin;
    GUITexture back;
    GameObject bgmusic, btnsound, backbtnsound;
    /// <summary>
    /// Cleared by Update at the start of each press and set when a toggle fires, so later checks in
    /// the same CheckOnClick call can skip their work.
    /// </summary>
    bool clicked;

	void Start () {
		
		
		musicOn=GameObject.Find("musicboxon").GetComponent<GUITexture>();
		backbtnsound=GameObject.Find("BackButtonSound");
		// Every texture here is scaled the same way. buttoncalculations reads the inset size set
		// on the texture, and the new inset must be built before the next call replaces the resize
		// statics.
		resize.buttoncalculations(musicOn.gameObject.GetComponent<GUITexture>().pixelInset.width,musicOn.gameObject.GetComponent<GUITexture>().pixelInset.height);
		musicOn.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);
		
		musicOff=GameObject.Find("musicboxoff").GetComponent<GUITexture>();
		resize.buttoncalculations(musicOff.gameObject.GetComponent<GUITexture>().pixelInset.width,musicOff.gameObject.GetComponent<GUITexture>().pixelInset.height);
		musicOff.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);
		
		soundText=GameObject.Find ("sound").GetComponent<GUITexture>();
		resize.buttoncalculations(soundText.gameObject.GetComponent<GUITexture>().pixelInset.width,soundText.gameObject.GetComponent<GUITexture>().pixelInset.height);
		soundText.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);
		
		musicText=GameObject.Find ("music").GetComponent<GUITexture>();
		resize.buttoncalculations(musicText.gameObject.GetComponent<GUITexture>().pixelInset.width,musicText.gameObject.GetComponent<GUITexture>().pixelInset.height);
		musicText.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);
		
		// The music pair follows gamestatics.isMusicOn. Start does not read the "isMusicOn"
		// PlayerPrefs string that CheckOnClick writes.
		if(gamestatics.isMusicOn)
		{
			
			musicOn.gameObject.SetActive(true);
			musicOff.gameObject.SetActive(false);
		}
		else
		{
			
			musicOff.gameObject.SetActive(true);
			musicOn.gameObject.SetActive(false);
		}
		soundOn = GameObject.Find ("soundboxon").GetComponent<GUITexture>();
		resize.buttoncalculations(soundOn.gameObject.GetComponent<GUITexture>().pixelInset.width,soundOn.gameObject.GetComponent<GUITexture>().pixelInset.height);
		soundOn.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);
		
        soundOff = GameObject.Find ("soundboxoff").GetComponent<GUITexture>();
		resize.buttoncalculations(soundOff.gameObject.GetComponent<GUITexture>().pixelInset.width,soundOff.gameObject.GetComponent<GUITexture>().pixelInset.height);
		soundOff.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);
		
		if(gamestatics.isSoundOn)
		{
			
			soundOff.gameObject.SetActive(false);
			soundOn.gameObject.SetActive(true);
		}
		else
		{
			
			soundOff.gameObject.SetActive(true);
			soundOn.gameObject.SetActive(false);
		}
		strip=GameObject.Find ("strip").GetComponent<GUITexture>();
		
		resize.buttoncalculations(strip.gameObject.GetComponent<GUITexture>().pixelInset.width,strip.gameObject.GetComponent<GUITexture>().pixelInset.height);
		strip.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);
		
		
		steerText=GameObject.Find ("steer").GetComponent<GUITexture>();
		
		resize.buttoncalculations(steerText.gameObject.GetComponent<GUITexture>().pixelInset.width,steerText.gameObject.GetComponent<GUITexture>().pixelInset.height);
		steerText.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);
		
		
		tiltText=GameObject.Find ("tilt").GetComponent<GUITexture>();
		
		resize.buttoncalculations(tiltText.gameObject.GetComponent<GUITexture>().pixelInset.width,tiltText.gameObject.GetComponent<GUITexture>().pixelInset.height);
		tiltText.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);
		
		textcontrol=GameObject.Find ("textcontrol").GetComponent<GUITexture>();
		
		resize.buttoncalculations(textcontrol.gameObject.GetComponent<GUITexture>().pixelInset.width,textcontrol.gameObject.GetComponent<GUITexture>().pixelInset.height);
		textcontrol.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);
		
		steerOn=GameObject.Find("steeron").GetComponent<GUITexture>();
		resize.buttoncalculations(steerOn.gameObject.GetComponent<GUITexture>().pixelInset.width,steerOn.gameObject.GetComponent<GUITexture>().pixelInset.height);
		steerOn.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);
		
		steerOff=GameObject.Find ("steeroff").GetComponent<GUITexture>();
		resize.buttoncalculations(steerOff.gameObject.GetComponent<GUITexture>().pixelInset.width,steerOff.gameObject.GetComponent<GUITexture>().pixelInset.height);
		steerOff.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);
		
		tiltOn=GameObject.Find("tilton").GetComponent<GUITexture>();
		resize.buttoncalculations(tiltOn.gameObject.GetComponent<GUITexture>().pixelInset.width,tiltOn.gameObject.GetComponent<GUITexture>().pixelInset.height);
		tiltOn.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);
		
		tiltOff=GameObject.Find ("tiltoff").GetComponent<GUITexture>();
		resize.buttoncalculations(tiltOff.gameObject.GetComponent<GUITexture>().pixelInset.width,tiltOff.gameObject.GetComponent<GUITexture>().pixelInset.height);
		tiltOff.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);
		
		// Mode 1 shows steering as on and tilt as off. Any other value shows tilt as on, including
		// the 0 that GetInt returns when the key is unset.
		if(PlayerPrefs.GetInt(gameprefs.controlmode)==1)
		{
			steerOff.gameObject.SetActive(false);
			steerOn.gameObject.SetActive(true);
			
			tiltOff.gameObject.SetActive(true);
			tiltOn.gameObject.SetActive(false);
		}
		else
		{
			
			steerOff.gameObject.SetActive(true);
			steerOn.gameObject.SetActive(false);
			
			
			tiltOff.gameObject.SetActive(false);
			tiltOn.gameObject.SetActive(true);
		}
		
		
		// checkBgSound dereferences bgmusic, so the lookup must come first. The music is then
		// started or stopped to match the current flag.
		bgmusic = GameObject.Find("BGMusic");
		checkBgSound();
		btnsound = GameObject.Find("ButtonSound");            
        
            
        
        back=GameObject.Find ("back").GetComponent<GUITexture>();
        
        resize.buttoncalculations(back.gameObject.GetComponent<GUITexture>().pixelInset.width,back.gameObject.GetComponent<GUITexture>().pixelInset.height);
		back.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);
    
    }

	/// <summary>
	/// Tests the point against each toggle in turn and then the back button. A point over several
	/// textures can trigger several branches, in the order written.
	/// </summary>
	void CheckOnClick(Vector2 pos)
	{   

         // GetScreenRect is checked alongside HitTest, so a press anywhere in the texture's
         // rectangle counts.
         if (musicOn.GetScreenRect().Contains(pos) || musicOn.HitTest(pos))
        {
            // activeInHierarchy keeps the hidden half of the pair from reacting. !clicked stops
            // the musicOff check below from switching the music straight back if the same point is
            // also over musicOff, which this branch activates.
            if (!clicked && musicOn.gameObject.activeInHierarchy)
            {
                print("switch off music");
                playbtnSound();
                musicOff.gameObject.SetActive(true);
                musicOn.gameObject.SetActive(false);

                gamestatics.isMusicOn = false;
                clicked = true;
				bgmusic.GetComponent<AudioSource>().Stop();
				// The choice is stored as the string "true" or "false", not as an int.
				PlayerPrefs.SetString("isMusicOn","false");
            }
        }
        if (musicOff.GetScreenRect().Contains(pos) || musicOff.HitTest(pos))
        {
            if (!clicked && musicOff.gameObject.activeInHierarchy)
            {
                print("switch on music");
                playbtnSound();
				
                musicOff.gameObject.SetActive(false);
                musicOn.gameObject.SetActive(true);

                gamestatics.isMusicOn = true;
                clicked = true;
				bgmusic.GetComponent<AudioSource>().Play();
				PlayerPrefs.SetString("isMusicOn","true");
            }
        }
        if (soundOn.GetScreenRect().Contains(pos) || soundOn.HitTest(pos))
        {
            if (!clicked && soundOn.gameObject.activeInHierarchy)
            {

              print("Sound off");
			  // playbtnSound runs while isSoundOn is still true, so the click is requested before
			  // the flag flips and btnsound is stopped.
			  playbtnSound();
                gamestatics.isSoundOn = false;
                clicked = true;
                soundOn.gameObject.SetActive(false);
                soundOff.gameObject.SetActive(true);
				btnsound.GetComponent<AudioSource>().Stop();
				PlayerPrefs.SetString("isSoundOn","false");
            }
        }
        if (soundOff.GetScreenRect().Contains(pos) || soundOff.HitTest(pos))
        {
            
            if (!clicked && soundOff.gameObject.activeInHierarchy)
            {
                print("Sound On");
                
                // isSoundOn is set before btnsound is played directly, and that playback serves as
                // the click for turning sound on.
                gamestatics.isSoundOn = true;
                soundOn.gameObject.SetActive(true);
                soundOff.gameObject.SetActive(false);
                clicked = true;
                btnsound.GetComponent<AudioSource>().Play();
				PlayerPrefs.SetString("isSoundOn","true");
            }
        }
         if (steerOn.GetScreenRect().Contains(pos) || steerOn.HitTest(pos))
        {
            
            if (steerOn.gameObject.activeInHierarchy)
            {
                print("switch off steer");
                playbtnSound();
                // Steering off means tilt on, so both pairs are swapped together and mode 2 is
                // stored. The tilt branches below write the matching values, so the two pairs stay
                // mirrored.
                steerOff.gameObject.SetActive(true);
                steerOn.gameObject.SetActive(false);
                tiltOff.gameObject.SetActive(false);
                tiltOn.gameObject.SetActive(true);

                clicked = true;
                PlayerPrefs.SetInt(gameprefs.controlmode,2);
            }
        }
         if (steerOff.GetScreenRect().Contains(pos) || steerOff.HitTest(pos))
        {
           
            
            if (!clicked && steerOff.gameObject.activeInHierarchy)
            {

                print("switch on steer");
                playbtnSound();
                steerOff.gameObject.SetActive(false);
                steerOn.gameObject.SetActive(true);
                tiltOff.gameObject.SetActive(true);
                tiltOn.gameObject.SetActive(false);
                clicked = true;
                // Mode 1 is the same value Start checks to show steering as on.
                PlayerPrefs.SetInt(gameprefs.controlmode,1);
            }
        }
        if (tiltOn.GetScreenRect().Contains(pos) || tiltOn.HitTest(pos))
        {
            
            
            if (tiltOn.gameObject.activeInHierarchy)
            {

                print("tilit off");
                playbtnSound();
                steerOff.gameObject.SetActive(false);
                steerOn.gameObject.SetActive(true);
                tiltOff.gameObject.SetActive(true);
                tiltOn.gameObject.SetActive(false);
                clicked = true;
                PlayerPrefs.SetInt(gameprefs.controlmode,1);
            }
        }
        if (tiltOff.GetScreenRect().Contains(pos) || tiltOff.HitTest(pos))
        {
            
            
            if (!clicked && tiltOff.gameObject.activeInHierarchy)
            {
                print("tilt on");
                playbtnSound();
                steerOff.gameObject.SetActive(true);
                steerOn.gameObject.SetActive(false);
                tiltOff.gameObject.SetActive(false);
                tiltOn.gameObject.SetActive(true);
                clicked = true;
                PlayerPrefs.SetInt(gameprefs.controlmode,2);
            }
        }
        // The back button is checked on every call with no active or clicked test.
        // gamestatics.nextMenu is set before LoadNextLevel is called.
        if(back.GetScreenRect().Contains(pos) || back.HitTest(pos))
        {
        	 playBackbtnSound();
            gamestatics.nextMenu= GameMenus.menu;
           	gamestatics.LoadNextLevel();
        }
        // Save runs at the end of every call, whether or not anything was hit, and flushes
        // whatever PlayerPrefs values the branches set.
        PlayerPrefs.Save();
    }

   void Update()
    {
        Vector2 MousePos = Input.mousePosition;
        // Only the frame in which the button goes down counts, so holding the mouse gives one
        // check per press.
        if (Input.GetMouseButtonDown(0) )
        {
            clicked = false;
            CheckOnClick(MousePos);

        }
        // clicked is reset when a touch begins, as on a mouse click, so each new press may toggle once.
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                clicked = false;
                CheckOnClick(Input.touches[i].position);
            }
        }
        // On Android, the Home, Escape (the back key) and Menu keys act like the back button.
        // GetKey stays true for every frame they are held.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu))
            {

               playBackbtnSound();
                gamestatics.nextMenu= GameMenus.menu;
                gamestatics.LoadNextLevel();
            }

        }
    }
    void playbtnSound()
	{
	   
		// Button clicks play only when sound is enabled. Music is handled separately by
		// checkBgSound.
		if(gamestatics.isSoundOn)
		{
			btnsound.GetComponent<AudioSource>().Play();
		}
	}

    void checkBgSound()
	{
	    
		// Brings the BGMusic source in line with isMusicOn when the screen opens.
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
		if(gamestatics.isSoundOn)
		{
			backbtnsound.GetComponent<AudioSource>().Play();
		}
	}   
   

	void OnGUI()
	{
		GUI.skin=uiskin;
		GUI.color=Color.white;

		
		// The title scales with the screen. At 1280x720 the font size is 48 and the label starts
		// at about (533, 120).
		int fontsize_lbl_title = Screen.height/15;
		float x_lbl_title = Screen.width/2.4f;
		float y_lbl_title = Screen.height/6f;

		GUI.skin.label.fontSize = fontsize_lbl_title;
		GUI.Label(new Rect(x_lbl_title,y_lbl_title,x_lbl_title+300,y_lbl_title+100), "Options");
	  }
    
	
}
