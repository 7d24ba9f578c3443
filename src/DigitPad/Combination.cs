/*
 * Stores one keypad code plus the objects it toggles, and for how long, when matched.
 */
using UnityEngine;
using ModTool.Interface;

namespace DigitPad
{
    public class Combination : ModBehaviour
    {
        public string combination;
        public GameObject objToDisable;
        public GameObject objToEnable;
        public float time;
    }
}
