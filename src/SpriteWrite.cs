/*
 * Holds a text string, letter and word spacing, and a hidden list of string-to-Sprite pairs.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpriteWrite : MonoBehaviour
{
	[HideInInspector]
	public List<KeyValuePair<string, Sprite>> List;
	
	public string text;
	
	public float spaceBetweenLetters;
	public float spaceBetweenWords;
}
