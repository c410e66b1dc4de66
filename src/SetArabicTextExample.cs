/*
 * On Start, fills the UI Text with the raw string followed by ArabicFixer.Fix's output, with
 * tashkeel and Hindu numerals turned off.
 */
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;

public class SetArabicTextExample : MonoBehaviour 
{
    public string text;
	// Use this for initialization
	void Start ()
    {	        
        GetComponent<Text>().text = "This sentence (wrong display):"
            + "\n" + text
            + "\n\nWill appear correctly as:"
            + "\n" + ArabicFixer.Fix(text, false, false);
	}
    void Update()
    {

    }
}
