/*
 * Shows the cursor while any collider whose root object is named Player_Human is inside this
 * trigger, and hides it when one leaves.
 */
using UnityEngine;
using ModTool.Interface;

public class MouseEnabler : ModBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.transform.root.name == "Player_Human")
        {
            Cursor.visible = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.transform.root.name == "Player_Human")
        {
            Cursor.visible = false;
        }
    }
}
