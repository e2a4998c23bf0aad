/*
 * Turns touches, the left mouse button and the arrow keys into two per-frame flags, accelG and
 * deAccelG, and shrinks the drive and brake textures while they are pressed. Start scales both
 * textures and caches their full-size insets. Update clears the flags and restores the insets,
 * then passes each input point to MovementControl.
 */
using System;
using UnityEngine;

public class multitouch : MonoBehaviour
{
	/// <summary>
	/// Static, so these flags can be read through the class name without a reference to this
	/// component.
	/// </summary>
	public static bool accelG;
	public static bool deAccelG;
	public static bool gearG;
	public GUITexture Gbrake;
	public GUITexture GDrivee;
	private GameObject gearsetup;
	public bool DriveBackwards;
	public bool Drive;
	private int BTouchCount;
	private bool Released;
	public static GameObject controls;
	/// <summary>
	/// These are the scaled full-size insets captured in Start. Update restores them each frame,
	/// and the pressed size is computed from them.
	/// </summary>
	private Rect accelRect;
	private Rect brakeRect;
	private GameObject lvlMusic;
	private GameObject brakeSound;

	private void MovementControl(Vector2 position)
	{
		// Either the screen rect or HitTest counts as a hit. A pressed button is drawn at 1/1.2 of
		// its size from the same origin, so 240x120 becomes 200x100.
		if (GDrivee.GetScreenRect().Contains(position) || GDrivee.HitTest(position))
		{
			multitouch.accelG = true;
			this.GDrivee.pixelInset = new Rect(0f, 0f, this.accelRect.width / 1.2f, this.accelRect.height / 1.2f);
		}
		else
		{
			this.GDrivee.pixelInset = this.accelRect;
		}
		if (this.Gbrake.GetScreenRect().Contains(position) || this.Gbrake.HitTest(position))
		{
			multitouch.deAccelG = true;
			this.Gbrake.pixelInset = new Rect(0f, 0f, this.brakeRect.width / 1.2f, this.brakeRect.height / 1.2f);
		}
		else
		{
			this.Gbrake.pixelInset = this.brakeRect;
		}
	}

	private void Start()
	{
		gearG = false;
		Input.multiTouchEnabled=true;
        // buttoncalculations leaves its results in resize statics. Each button's inset must
        // therefore be built right after its own call, before the next call overwrites them.
        resize.buttoncalculations(GDrivee.gameObject.GetComponent<GUITexture>().pixelInset.width,GDrivee.gameObject.GetComponent<GUITexture>().pixelInset.height);
		GDrivee.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);

        // Cached after scaling, so the pressed and released sizes both follow the screen width.
        this.accelRect = this.GDrivee.pixelInset;
		
		resize.buttoncalculations(Gbrake.gameObject.GetComponent<GUITexture>().pixelInset.width,Gbrake.gameObject.GetComponent<GUITexture>().pixelInset.height);
		Gbrake.pixelInset=new Rect(0,0,Screen.width/resize.yResizeVal,Screen.width/resize.finalVariationResolution);
		
		
		
		this.brakeRect = this.Gbrake.pixelInset;
		this.lvlMusic = GameObject.Find("lvlmusic");
		this.brakeSound = GameObject.Find("Brakes");

		multitouch.controls = GameObject.Find("controls");
        
        if (multitouch.controls == null)
        {
            Debug.LogError("unable to find obj controls");
        }
        else
       multitouch.controls.SetActive (true);
	}

	private void Update()
	{
		// The flags are cleared every frame, so they are true only in frames where some input sets
		// them.
		accelG = false;
		deAccelG = false;
		this.GDrivee.pixelInset = this.accelRect;
		this.Gbrake.pixelInset = this.brakeRect;
		for (int i = 0; i < Input.touchCount; i++)
		{
			this.MovementControl(Input.touches[i].position);
		}
		if (Input.GetMouseButton(0))
		{
			this.MovementControl(Input.mousePosition);
		}
        // The arrow keys set the flags without touching the textures.
        if (Input.GetKey(KeyCode.UpArrow))
        {
            multitouch.accelG = true;
        }
        if (Input.GetKey(KeyCode.DownArrow))
        {
            multitouch.deAccelG = true;
        }
	}

	private void OnMouseDrag()
	{
	}
}
