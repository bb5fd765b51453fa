/*
 * Keeps this object under the player and toggles autowalk when the Cardboard gaze hits its
 * collider, with a one-second hold-off.
 */
using UnityEngine;



public class Autowalk : MonoBehaviour
{

    private CardboardHead head;
    private float delay;


    public GameObject Player;




    void Start()
    {
        head = Camera.main.GetComponent<StereoController>().Head;
    }


    // Update is called once per frame
    void Update()
    {
        // Follows the player's x and z but keeps its own height.
        transform.position = new Vector3(Player.transform.position.x, transform.position.y, Player.transform.position.z);
        RaycastHit hit;
        bool contact = GetComponent<Collider>().Raycast(head.Gaze, out hit, Mathf.Infinity);
        if (contact && Time.time > delay)
        {
            FPSInputController control = GameObject.Find("Head").GetComponent<FPSInputController>();
            control.checkAutoWalk = !control.checkAutoWalk;
            // A gaze held past one second toggles again.
            delay = Time.time + 1;
        }
        else if (contact)
        {
            GetComponent<Renderer>().material.color = Color.yellow;
        }
        else if (!contact)
        {
            // Looking away clears the hold-off, so the next glance toggles at once.
            delay = Time.time;
        }

    }
}
