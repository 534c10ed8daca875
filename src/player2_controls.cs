/*
 * Player two's counterpart of player1_controls, reading Horizontal2 and Vertical2 by default;
 * potion triggers switch it between human, plain, frozen and crab modes. A tr5 trigger can trade
 * its static horizontal axis name with player one's.
 */
using UnityEngine;


public class player2_controls : MonoBehaviour {

	public bool iAmCrab;
    public float speed = 5.0f;
    public bool iAmHuman = true;
    /// <summary>
    /// Unlike player one's field, this is a float. In non-crab modes it scales both input axes, and
    /// a value of 0 stops movement.
    /// </summary>
    public float multiplyer = 1;
    public static string axis = "Horizontal2";
    public static string axis2 = "Vertical2";


    // Update is called once per frame
    void Update()
    {
		// Outside crab mode, movement follows world axes, so an input direction moves the same way
		// whatever the facing.
		if (!iAmCrab){
        var horzMovement = Input.GetAxis(axis) * speed * Time.deltaTime * multiplyer;
        var vertMovement = Input.GetAxis(axis2) * speed * Time.deltaTime * multiplyer;
            transform.Translate(horzMovement, 0f, vertMovement, Space.World);

            if (iAmHuman)
            {
               	if ((horzMovement != 0) || (vertMovement != 0))
                {
                	// While moving as a human, the walking child replaces the object's own mesh on
                	// screen.
                	renderer.enabled = false;
					Transform child = transform.GetChild(0);
					child.animation["chuze"].speed = 2;
					child.gameObject.SetActive(true);                
					child.animation.Play("chuze");
               	}
               }
                	if (!iAmHuman || ((horzMovement == 0)&& (vertMovement == 0))){
                  		Transform child = transform.GetChild(0);
						child.animation.Stop();
						child.gameObject.SetActive(false);
						renderer.enabled = true;
               	}
				// Eight headings come from the input signs, e.g. left and down give 225; when both
				// are zero, no branch sets a heading and the facing is kept.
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
			// Crab mode skips multiplyer, so a tr4 freeze does not apply here; horizontal input
			// slides along the object's own X axis and vertical input turns it.
			var horzMovement = Input.GetAxis(axis) * speed * Time.deltaTime;
			var vertMovement = Input.GetAxis(axis2) * speed * Time.deltaTime;
            transform.Translate(horzMovement, 0f, 0f, Space.Self);
            transform.Rotate(0f, vertMovement * 10, 0, Space.Self);
				Transform child = transform.GetChild(0);
				child.animation.Stop();
				child.gameObject.SetActive(false);
				renderer.enabled = true;
			}
        // Reads the same Reset axis as player one, so either script can reload the scene.
        if (Input.GetAxis("Reset") < 0)
        {
            openDoor.restart();
            Application.LoadLevel(Application.loadedLevel);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // Each tag check below is separate, and a potion has one tag, so at most one mode branch
        // runs.
        if (other.tag == "tr2")
        {
            iAmHuman = false;
            iAmCrab = true;
            multiplyer = 1;
        }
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
            multiplyer = 0;
        } 
        if (other.tag == "tr5")
        {
        	// Trades horizontal axis names with player one; nextLineTrigger reverses this at the
        	// next scene start.
        	var s = player1_controls.axis;
        	player1_controls.axis = axis;
        	axis = s;
        }
    }
}
