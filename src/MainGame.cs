/*
 * Drives the game scene each frame. Start offsets the camera and builds the Level. Update then
 * runs exactly one branch of an else-if chain, in priority order: Escape quits, too much flower
 * decay ends the game, finding the winning stone wins, M toggles mute, free play reads arrows and
 * Space, a Space press advances an open popover, and otherwise the popover keeps typing. End
 * states are queued as popovers, and scene 0 loads only after that popover is dismissed; the
 * camera follows Margaret every frame.
 */
using UnityEngine;
using Assets;

public class MainGame : MonoBehaviour {

    public AudioSource audio;

    public AudioSource bumpaudio_main;

    public bool isMuted;

    public Level myLevel;

    /// <summary>
    /// Each flag is set once, so its end popover appears only one time. While either is set,
    /// dismissing a popover returns to scene 0.
    /// </summary>
    public bool QueuedQuit, QueuedWin;

	// Use this for initialization
	void Start () {

        GameObject camera = GameObject.Find("Main Camera");
        camera.transform.position += new Vector3(8f, 8f, 0f);
        myLevel = new Level();
        myLevel.bumpaudio = bumpaudio_main;
            
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (QueuedQuit)
            {
                // Once a quit is queued, Escape first completes the popover text. Only a later
                // press, made when the text is already complete, loads scene 0.
                if (myLevel.currentPopover.Dismiss())
                {
                    Application.LoadLevel(0);
                }
            }
            else
            {
                QueuedQuit = true;
                if (myLevel.currentPopover != null)
                {
                    // If the first Dismiss only completed the typing, the second call destroys the
                    // bubble, so the old popover is gone before ShowPopOver replaces it.
                    if(!myLevel.currentPopover.Dismiss())
                    {
                        myLevel.currentPopover.Dismiss();
                    }
                }
                myLevel.ShowPopOver("Benjamin, I'm msorry I couldn't make it to your grave today...  Believe me, I tried my best.");
            }
        }
        //If Margaret misses a couple years of anniversaries the game lets the player know
        else if (myLevel.margaret.flowerDecay > 6 && !QueuedQuit && !myLevel.margaret.FoundBenny)
        {
            // flowerDecay is TotalSearches / 5, so a value above 6 means at least 35 headstone
            // searches. Setting QueuedQuit here stops this branch from firing again next frame.
            QueuedQuit = true;
            if (myLevel.currentPopover != null)
            {
                if (!myLevel.currentPopover.Dismiss())
                {
                    myLevel.currentPopover.Dismiss();
                }
            }
            myLevel.ShowPopOver("Benjamin, I'm sorry I couldn't make it to your grave today...  Believe me, I tried my best.");
        }
        //Checks whether Ben was found at end of searching
        else if (myLevel.margaret.FoundBenny && !QueuedWin)
        {
            // Setting the flag first stops this branch from repeating on the next frame.
            QueuedWin = true;
       
            if (myLevel.currentPopover != null)
            {
                if (!myLevel.currentPopover.Dismiss())
                {
                    myLevel.currentPopover.Dismiss();
                }
            }                
            myLevel.ShowPopOver("Benjamin!  I found You!  Happy Birthday, my love.");
        }

        else if (Input.GetKeyDown(KeyCode.M))
        {
            isMuted = !isMuted;
            // AudioListener.pause pauses all audio in the scene, not just the footsteps.
            AudioListener.pause = isMuted;
        }
        else if (myLevel.currentPopover == null)
        {
            // Input is read only between steps; during a step, the else branch keeps advancing the
            // lerp.
            if (!myLevel.margaret.lerping)
            {
                if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKey(KeyCode.RightArrow))
                {
                    if (!audio.isPlaying)
                    {
                        audio.Play();
                    }
                    // The first arrow that moves Margaret sets lerping through her X or Y setter,
                    // so any later arrow held in the same frame only turns her.
                    if (!myLevel.margaret.lerping)
                    {
                        myLevel.MovePerson(myLevel.margaret, Direction.East);
                    }
                    else
                    {
                        myLevel.margaret.Face(Direction.East);
                    }
                }

                if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKey(KeyCode.LeftArrow))
                {
                    if (!audio.isPlaying)
                    {
                        audio.Play();
                    }
                    if (!myLevel.margaret.lerping)
                    {
                        myLevel.MovePerson(myLevel.margaret, Direction.West);
                    }
                    else
                    {
                        myLevel.margaret.Face(Direction.West);
                    }
                }

                if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKey(KeyCode.UpArrow))
                {
                    if (!audio.isPlaying)
                    {
                        audio.Play();
                    }
                    if (!myLevel.margaret.lerping)
                    {
                        myLevel.MovePerson(myLevel.margaret, Direction.North);
                    }
                    else
                    {
                        myLevel.margaret.Face(Direction.North);
                    }
                }

                if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKey(KeyCode.DownArrow))
                {
                    if (!audio.isPlaying)
                    {
                        audio.Play();
                    }
                    if (!myLevel.margaret.lerping)
                    {
                        myLevel.MovePerson(myLevel.margaret, Direction.South);
                    }
                    else
                    {
                        myLevel.margaret.Face(Direction.South);
                    }
                }
                // Interacts with the tile she faces, and only while no step is in progress.
                if (Input.GetKeyDown(KeyCode.Space))
                {
                    myLevel.Interact();
                }
            }
            else
            {
                if (!audio.isPlaying)
                {
                    audio.Play();
                }
                // ShowChange must run every frame of a step, or the sprite stops mid-move and
                // lerping never clears.
                myLevel.margaret.ShowChange();
            }
        }
        else if (Input.GetKeyDown(KeyCode.Space))
        {
            // A first press on half-typed text only completes it. Once Dismiss returns true, the
            // bubble has been destroyed.
            if (myLevel.currentPopover.Dismiss())
            {
                if (QueuedQuit || QueuedWin)
                {
                    Application.LoadLevel(0);
                }
                else
                {
                    // Clearing the reference reopens free play. A clue queued by InteractWith is
                    // then shown as the next popover, and ShowClue marks it as read.
                    myLevel.currentPopover = null;
                    if (myLevel.margaret.QueuedClue != null)
                    {
                        myLevel.ShowPopOver(myLevel.margaret.ShowClue(myLevel.margaret.QueuedClue));
                    }

                }
            }
        }
        else
        {
            // Reveals one more character on every second frame.
            myLevel.currentPopover.Continue();
        }

        CenterCamera();
	}

    /// <summary>
    /// Moves the camera just enough to keep Margaret's sprite within 3 units of its centre on each
    /// axis. For example, sprite x 12 and camera x 8 differ by 4, so the camera moves 1 to x 9. The
    /// flowers sprite is then pinned 5 left and 4.5 below the camera, with z brought to 0 by
    /// subtracting the camera's own z.
    /// </summary>
    void CenterCamera()
    {
        GameObject human = myLevel.margaret.new_sprite;
        GameObject camera = GameObject.Find("Main Camera");

        float xDiff = human.transform.position.x - camera.transform.position.x;
        float yDiff = human.transform.position.y - camera.transform.position.y;

        float xOffSet = 0, yOffset = 0;

        if (Mathf.Abs(xDiff) > 3f)
        {
            xOffSet = Mathf.Abs(xDiff) - 3f;
            if (human.transform.position.x < camera.transform.position.x)
                xOffSet *= -1f;
        }

        if (Mathf.Abs(yDiff) > 3f)
        {
            yOffset = Mathf.Abs(yDiff) - 3f;
            if (human.transform.position.y < camera.transform.position.y)
                yOffset *= -1f;
        }

        camera.transform.position += new Vector3(xOffSet, yOffset, 0f);
        myLevel.margaret.myFlowers.new_sprite.transform.position = camera.transform.position - new Vector3(5f, 4.5f, camera.transform.position.z);
    }

    void onGUI()
    {
        
    }
}
