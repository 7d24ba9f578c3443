// The host's scene: a pad with ten keys and two codes, a door, a light, a zone, the player.
using System.Linq;
using UnityEngine;
using DigitPad;

/// <summary>
/// Wires up a keypad scene. A pad object carries an AudioSource, a DigitPad and two Combination
/// components, and has ten digit keys as children. There is also a door, a light that starts
/// inactive, a zone holding a MouseEnabler, and a player collider. Press feeds digits to the keys
/// one at a time and reports which clips the pad played.
/// </summary>
public class Scene
{
    public readonly GameObject pad = new GameObject("Pad"), door = new GameObject("Door"), light = new GameObject("Light"), zone = new GameObject("Zone");
    public readonly GameObject[] keys = "0123456789".Select(c => new GameObject(c.ToString())).ToArray();
    /// <summary>
    /// Body nests the collider's object under a parent named "Player_Human", so that parent, not
    /// "Body", is the collider's transform.root.
    /// </summary>
    public readonly Collider player = Body("Player_Human");

    public Scene()
    {
        pad.AddComponent<AudioSource>();
        DigitPad.DigitPad digitPad = pad.AddComponent<DigitPad.DigitPad>();
        digitPad.errorClip = new AudioClip { name = "error" };
        digitPad.correctClip = new AudioClip { name = "correct" };
        digitPad.six = new AudioClip { name = "six" };
        light.SetActive(false);
        // "1234" has a door to disable and a 5-second time. "0000" has a light to enable and a
        // time of 0. The null slot of each code is left empty.
        foreach ((string code, GameObject toDisable, GameObject toEnable, float time) in new[] { ("1234", door, (GameObject)null, 5f), ("0000", null, light, 0f) })
        {
            Combination c = pad.AddComponent<Combination>();
            (c.combination, c.objToDisable, c.objToEnable, c.time) = (code, toDisable, toEnable, time);
            digitPad.combinations.Add(c);
        }
        foreach (GameObject key in keys)
        {
            // The parenting lets a GetComponentInParent lookup from a key climb to the pad's
            // components.
            key.transform.parent = pad.transform;
            key.AddComponent<Key>().keyName = key.name;
        }
        zone.AddComponent<MouseEnabler>();
        // The stub has no engine loop, so Start is sent here, after all components and parents
        // exist. The keys get it first and the pad last.
        foreach (GameObject o in keys.Append(pad)) o.SendMessage("Start");
    }

    public string Press(string code)
    {
        AudioSource audioSource = pad.GetComponent<AudioSource>();
        // Clearing the list first means the result lists only the clips from this call.
        audioSource.played.Clear();
        // Characters with no key of that name are skipped, so "12a" presses only 1 and 2.
        foreach (char c in code) keys.FirstOrDefault(k => k.name == c.ToString())?.SendMessage("OnMouseDown");
        return string.Join(", ", audioSource.played.Select(clip => clip.name));
    }

    public static Collider Body(string rootName)
    {
        GameObject body = new GameObject("Body");
        body.transform.parent = new GameObject(rootName).transform;
        return body.AddComponent<Collider>();
    }
}
