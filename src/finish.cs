using UnityEngine;

public class finish : MonoBehaviour {

    /// <summary>
    /// The count is static, so it is shared between instances; it is reset when a scene starts,
    /// so a reload counts again from none, and when a level advances.
    /// </summary>
    static int count = 0;

    void Start()
    {
        count = 0;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "finish")
        {

            Debug.Log("finish");
            // Two objects must reach the finish: the first is destroyed and counted, and the
            // second loads the next scene.
            if (count >= 1)
            {
                count = 0;
                Application.LoadLevel(Application.loadedLevel + 1);
            }
            else
            {
                count++;
                Destroy(this.gameObject);
            }
        }
    }
}
