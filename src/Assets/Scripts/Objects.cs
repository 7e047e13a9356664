/*
 * Keeps this object 0.1 units above the Chef while the Chef's hands are full; on the first frame
 * it sees empty hands it latches as dropped and stays put.
 */
using UnityEngine;

public class Objects : MonoBehaviour
{
    private bool isDiscarted;

    private PlayerController playerController;

    void Start()
    {
        GameObject chef = GameObject.Find("Chef");
        playerController = chef.GetComponent<PlayerController>();
    }

    void Update()
    {
        if (playerController.isEmptyHands == false && isDiscarted == false)
        {
            transform.position = playerController.transform.position + new Vector3(0.0f, 0.1f, 0.0f);
        }
        else {
            isDiscarted = true;
        }
    }
}
