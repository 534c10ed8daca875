/*
 * Fires a trap once when a player's hand presses the fire button on this lever or objective. The
 * trap object is activated and, if it is tagged mriz, plays its akce animation while a coroutine
 * enables its second child's collider two seconds later.
 */
using UnityEngine;
using System.Collections;

public class triggerTrap : MonoBehaviour {

    public GameObject trap;
    /// <summary>
    /// One-shot: after the first trigger, further presses by either player do nothing.
    /// </summary>
    bool used = false;

    void OnTriggerStay(Collider other)
    {
        if (other.tag == "player1Hand")
        {
            if (tag == "paka" || tag == "objective")
            {
                float val = Input.GetAxis("Fire1");
                if (val > 0 && !used)
                {
                    used = true;
                    trigger();
                }
            }
        }

        if (other.tag == "player2Hand")
        {
            if (tag == "paka" || tag == "objective")
            {
                float val = Input.GetAxis("Fire2");
                if (val > 0 && !used)
                {
                    used = true;
                    trigger();
                }
            }
        }

    }

    void trigger()
    {
        Debug.Log("pada");
        // With no trap assigned, only the log line runs.
        if (trap != null)
        {
            trap.SetActive(true);
            if (trap.tag == "mriz")
            {
                Transform child = trap.transform.GetChild(1);
                // The coroutine belongs to this component, so if this object is destroyed or
                // deactivated before the two seconds pass, it stops and the collider is left as it
                // was.
                StartCoroutine(close(child));
                trap.animation.Play("akce");
            }
        }
    }

    IEnumerator close(Transform child)
    {
        yield return new WaitForSeconds(2.0f);
        child.GetComponent<BoxCollider>().collider.enabled = true;


    }
}
