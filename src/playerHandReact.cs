/*
 * Lets a player's hand collider use levers and objectives. While overlapping, holding Fire1
 * (player one's hand) or Fire2 (player two's hand) plays a lever's animation and reports it to
 * openDoor, or takes an objective and hides it.
 */
using UnityEngine;

public class playerHandReact : MonoBehaviour {

    bool used = false;

    void OnTriggerStay(Collider other)
    {
        if (other.tag == "player1Hand" && tag == "paka")
        {
            float val = Input.GetAxis("Fire1");
            // OnTriggerStay repeats on each physics step while the hand overlaps, so used keeps a
            // lever from being counted more than once.
            if (val > 0 && !used)
            {
                used = true; 
                animation.Play("akce");
                openDoor.leverdown();
            }
        }

        if (other.tag == "player2Hand" && tag == "paka")
        {
            float val = Input.GetAxis("Fire2");
            if (val > 0 && !used)
            {
                used = true;
                animation.Play("akce");
                openDoor.leverdown();
            }
        }

        if (other.tag == "player1Hand" && tag == "objective")
        {
            float val = Input.GetAxis("Fire1");
            // This branch has no once-only guard, and repeat calls just set openDoor's objective
            // flag again.
            if (val > 0 )
            {
                openDoor.objective();
                renderer.enabled = false;
            }
        }


        if (other.tag == "player2Hand" && tag == "objective")
        {
            float val = Input.GetAxis("Fire2");
            if (val > 0)
            {
                openDoor.objective();
                renderer.enabled = false;
            }
        }
    }
}
