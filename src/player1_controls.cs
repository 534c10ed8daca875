/*
 * Moves player one using the axes named in its static fields, in a mode chosen by potion triggers.
 * Human mode walks, faces one of eight headings and shows an animated child while moving; plain
 * mode moves the same way without animation, or stays frozen when multiplyer is 0; crab mode
 * strafes sideways and turns with the vertical axis. The static axis names are shared with
 * player2_controls and nextLineTrigger, which swap and restore them.
 */
using UnityEngine;


public class player1_controls : MonoBehaviour {

	/// <summary>
	/// When true, Update uses tank-style controls and ignores iAmHuman and multiplyer.
	/// </summary>
	public bool iAmCrab;
    public float speed = 5.0f;
    public bool iAmHuman = true;
    public int multiplyer = 1;
    /// <summary>
    /// Static, so a swapped value persists across scene loads until nextLineTrigger restores it.
    /// </summary>
    public static string axis = "Horizontal";
    public static string axis2 = "Vertical";


    // Update is called once per frame
    void Update()
    {
		if (!iAmCrab){
        var horzMovement = Input.GetAxis(axis) * speed * Time.deltaTime * multiplyer;
        var vertMovement = Input.GetAxis(axis2) * speed * Time.deltaTime * multiplyer;
            transform.Translate(horzMovement, 0f, vertMovement, Space.World);

            if (iAmHuman)
            {
                    if ((horzMovement != 0) || (vertMovement != 0))
                {
                	// The object's own renderer is hidden while the first child, playing the chuze
                	// walk at double speed, is shown in its place.
                	renderer.enabled = false;
					Transform child = transform.GetChild(0);
					child.animation["chuze"].speed = 2;
					child.gameObject.SetActive(true);                
					child.animation.Play("chuze");
               	}
               }
                	// Runs on every frame the player is idle or not human, switching back to the
                	// plain model.
                	if (!iAmHuman || ((horzMovement == 0) && (vertMovement == 0))){
               		Transform child = transform.GetChild(0);
               		child.animation.Stop();
               		child.gameObject.SetActive(false);
               		renderer.enabled = true;
               	}
				// The heading is the compass angle of the input, e.g. right and up give 45 and
				// left alone gives 270. With no input, no branch sets an angle, so the last
				// heading stays.
				if (horzMovement > 0)
				{
					if (vertMovement > 0){transform.eulerAngles = new Vector3(0, 45, 0);}
					if (vertMovement == 0){transform.eulerAngles = new Vector3(0, 90, 0);}
					if (vertMovement < 0){transform.eulerAngles = new Vector3(0, 135, 0);}
				}
				if (horzMovement == 0)
				{
					if (vertMovement > 0){transform.eulerAngles = new Vector3(0, 0, 0);}
					if (vertMovement < 0){transform.eulerAngles = new Vector3(0, 180, 0);}
				}
				if (horzMovement < 0)
				{
					if (vertMovement > 0){transform.eulerAngles = new Vector3(0, 315, 0);}
					if (vertMovement == 0){transform.eulerAngles = new Vector3(0, 270, 0);}
					if (vertMovement < 0){transform.eulerAngles = new Vector3(0, 225, 0);}
				}
			}else{
			var horzMovement = Input.GetAxis(axis) * speed * Time.deltaTime;
			var vertMovement = Input.GetAxis(axis2) * speed * Time.deltaTime;
            transform.Translate(horzMovement, 0f, 0f, Space.Self);
            // The turn is ten times the scaled input, in degrees; at speed 5 and a 0.02 s frame,
            // full input moves 0.1 units or turns 1 degree.
            transform.Rotate(0f, vertMovement * 10, 0, Space.Self);
               		Transform child = transform.GetChild(0);
               		child.animation.Stop();
               		child.gameObject.SetActive(false);
               		renderer.enabled = true;
			}
        if (Input.GetAxis("Reset") < 0)
        {
            // Door state is static and would survive the reload, so it is cleared first.
            openDoor.restart();
            Application.LoadLevel(Application.loadedLevel);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "tr2")
        {
            iAmHuman = false;
            iAmCrab = true;
            multiplyer = 1;
        }
        // tr1 gives plain mode and tr3 restores human mode.
        if (other.tag == "tr1"|| other.tag == "tr3")
        {
        	if ( other.tag == "tr1"){iAmHuman = false;}else{iAmHuman = true;}            
            iAmCrab = false;
            multiplyer = 1;
        }
        if (other.tag == "tr4")
        {
            iAmHuman = false;
            iAmCrab = false;
            // A zero multiplier makes every non-crab movement zero, which freezes this player in
            // place.
            multiplyer = 0;
        } 
        if (other.tag == "tr5")
        {
        	// Swaps only the horizontal axis name with player two's; both vertical axes stay with
        	// their owners.
        	var s = player2_controls.axis;
        	player2_controls.axis = axis;
        	axis = s;
        }
    }
}
