/*
 * Collects key presses into a code string and, once it has four characters, compares it with every
 * configured Combination. It plays a success or error clip, toggles objects for each match, and
 * then clears the buffer. Key components call Click.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ModTool.Interface;

namespace DigitPad
{
    public class DigitPad : ModBehaviour
    {
        public List<Combination> combinations = new List<Combination>();
        
        private AudioSource audioSource;
        public AudioClip errorClip;
        public AudioClip six;
        public AudioClip correctClip;
        
        /// <summary>
        /// Starts as null; appending a string to null gives just that string, so the first press
        /// works.
        /// </summary>
        private string currentCombination;

        public void Start()
        {
            audioSource = GetComponent<AudioSource>();
        }

        public void Click(Key key)
        {
            currentCombination = currentCombination + key.keyName;
            // A multi-character keyName can push past four (3 + 2 = 5 characters), and that longer
            // code is still checked.
            if(currentCombination.Length >= 4)
            {
                CheckCombination();
            }
        }
        
        /// <summary>
        /// Swaps the two objects' active states; with a nonzero time they are restored after that
        /// many seconds, otherwise the swap is permanent.
        /// </summary>
        private IEnumerator TempAble(GameObject toDisable, GameObject toEnable, float time)
        {
            if (toDisable != null)
            {
                toDisable.SetActive(false);
            }

            if (toEnable != null)
            {
                toEnable.SetActive(true);    
            }

            if (time != 0f)
            {
                yield return new WaitForSeconds(time);
                
                if (toDisable != null)
                {
                    toDisable.SetActive(true);
                }

                if (toEnable != null)
                {
                    toEnable.SetActive(false);    
                }
            }
        }

        private void CheckCombination()
        {
            bool correct = false;
            if (currentCombination == "6969") audioSource.PlayOneShot(six);
            // Every matching entry fires, so duplicate codes each play the correct clip and start
            // their own coroutine.
            foreach (Combination combination in combinations)
            {
                if (combination.combination == currentCombination)
                {
                    correct = true;
                    audioSource.PlayOneShot(correctClip);
                    StartCoroutine(TempAble(combination.objToDisable, combination.objToEnable, combination.time));
                }
            }

            if (!correct)
            {
                audioSource.PlayOneShot(errorClip);
            }
            
            currentCombination = "";
        }
    }
}
