/*
 * Changes a player's look when it touches a potion. For tr1 to tr4 it copies the mesh, box
 * collider size and box collider centre of the matching template object, takes the template's
 * scale, raises the player one unit, spawns the puff effect and destroys the potion. The same
 * collision also reaches the control scripts, which switch the movement mode for the same tags;
 * for tr5 this script only makes a puff.
 */
using UnityEngine;

public class player_potions : MonoBehaviour {

    public GameObject transformation1;
    public GameObject transformation2;
    public GameObject transformation3;
    public GameObject transformation4;
    public GameObject puff;

    /// <summary>
    /// Holds the template chosen by the latest potion; it is only read within the same call.
    /// </summary>
    GameObject trans;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "tr1" || other.tag == "tr2" || other.tag == "tr3" || other.tag == "tr4")
        {
            // Placeholders only: any tag that gets here matches one of the four branches below,
            // which overwrite both values.
            Vector3 scale = new Vector3(1, 2, 1);
            Vector3 position = new Vector3(0, 0, 0);
            if (other.tag == "tr1")
            {
                trans = transformation1;
                scale = transformation1.transform.localScale;
                // Lifted one unit above the current spot, e.g. (3, 0, 5) becomes (3, 1, 5).
                position = new Vector3(transform.position.x, transform.position.y + 1, transform.position.z);
                Transform child = transform.GetChild(1);
                child.gameObject.GetComponent<BoxCollider>().collider.enabled = false;
            }
            if (other.tag == "tr2")
            {
                trans = transformation2;
                scale = transformation2.transform.localScale;
                position = new Vector3(transform.position.x, transform.position.y + 1, transform.position.z);
                Transform child = transform.GetChild(1);
                child.gameObject.GetComponent<BoxCollider>().collider.enabled = false;
            }
            if (other.tag == "tr3")
            {
                trans = transformation3;
                scale = transformation3.transform.localScale;
                position = new Vector3(transform.position.x, transform.position.y + 1, transform.position.z);
                Transform child = transform.GetChild(1);
                // The second child's collider is on only for tr3, the tag the control scripts map
                // back to human form; the other three potions turn it off.
                child.gameObject.GetComponent<BoxCollider>().collider.enabled = true;
            }
            if (other.tag == "tr4")
            {
                trans = transformation4;
                scale = transformation4.transform.localScale;
                position = new Vector3(transform.position.x, transform.position.y + 1, transform.position.z);
                Transform child = transform.GetChild(1);
                child.gameObject.GetComponent<BoxCollider>().collider.enabled = false;
            }

            Mesh m = trans.GetComponent<MeshFilter>().sharedMesh;
            // Vector3 is a struct, so size and centre are copied as values and the player's box
            // takes the template's shape in local units.
            Vector3 s = trans.GetComponent<BoxCollider>().size;
            Vector3 c = trans.GetComponent<BoxCollider>().center;

            GetComponent<MeshFilter>().mesh = m;
            GetComponent<BoxCollider>().size = s;
            GetComponent<BoxCollider>().center = c;
            transform.localScale = scale;
            transform.position = position;
            // The puff appears at the new, raised position.
            Instantiate(puff, transform.position, transform.rotation);

            // Destroy is deferred to the end of the frame, so the potion is still valid for the
            // other trigger handlers of the same collision.
            Destroy(other.gameObject);
        }

        if (other.tag == "tr5")
        {
            // tr5 changes no shape here, because its axis swap happens in the control scripts.
            Destroy(other.gameObject);
            Instantiate(puff, transform.position, transform.rotation);
        }
        
    }
}
