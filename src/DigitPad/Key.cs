/*
 * Forwards mouse clicks on this key's collider to the DigitPad on itself or a parent, appending
 * its keyName.
 */
using UnityEngine;
using ModTool.Interface;

namespace DigitPad
{
    public class Key : ModBehaviour
    {
        private DigitPad digitPad;
        public string keyName;
        
        private void Start()
        {
            digitPad = GetComponentInParent<DigitPad>();
        }

        private void OnMouseDown()
        {
            digitPad.Click(this);
        }
    }
}
