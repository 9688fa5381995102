/*
 * Rewards near misses: a collider tagged as a Player that enters the trigger adds one nitrous
 * point, and leaving more than 20 units from the entry point shows the coin award message.
 */
using UnityEngine;

public class CloseCall : MonoBehaviour {
    private Vector3 entrancePoint;
    void Start()
    {

    }

    void OnTriggerEnter(Collider inc)
    {

        if (inc.tag.Contains("Player"))
        {

            entrancePoint = inc.transform.position;

            // Adds only while the count is below 100, so 99 becomes 100 and 100 stays at 100.
            if (NitrousIndicator.NitrousCount < 100)

                NitrousIndicator.NitrousCount += 1;
        }


    }

    void OnTriggerExit(Collider inc)
    {

        if (inc.tag.Contains("Player"))
        {

            float dist = Vector3.Distance(inc.transform.position, entrancePoint);

            if (dist > 20)

                UIControl.Static.showCoinAwardMessage();

        }
    }
}
