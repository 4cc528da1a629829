/*
 * Shows a random word from GameControl.control.four as single letters on child TextMesh objects in
 * one random colour, then destroys itself three seconds of real time later; the menuAnim setting
 * destroys it at once.
 */
using UnityEngine;

public class AnimAlphControl : MonoBehaviour
{
	float time;
    void Start()
    {
        if (GameControl.control.four != null && GameControl.control.four.Length > 0)
        {
            if (!GameControl.control.menuAnim)
            {
                Destroy(this.gameObject);
            }
            // Real time keeps the three-second lifetime checked in Update independent of
            // Time.timeScale.
            time = Time.realtimeSinceStartup;
            string s = GameControl.control.four[Random.Range(0, GameControl.control.four.Length)];
            if (GameControl.control.lower)
            {
                s = s.ToLower();
            }

            // Integer Random.Range excludes its upper bound, so c runs 0 to 5 and each of six
            // colours is equally likely.
            int c = Random.Range(0, 6);
            Color myColor;
            if (c == 0)
            {
                myColor = Color.black;
            }
            else if (c == 1)
            {
                myColor = Color.red;
            }
            else if (c == 2)
            {
                myColor = Color.yellow;
            }
            else if (c == 3)
            {
                myColor = Color.magenta;
            }
            else if (c == 4)
            {
                myColor = Color.green;
            }
            else
            {
                myColor = Color.cyan;
            }

            // Tags 1, 2 and 3 take characters 0, 1 and 2, and any other tag takes character 3, so
            // words need four characters.
            foreach (TextMesh textM in GetComponentsInChildren<TextMesh>())
            {
                textM.color = myColor;
                if (textM.tag == "1")
                {
                    textM.text = s[0].ToString();
                }
                else if (textM.tag == "2")
                {
                    textM.text = s[1].ToString();
                }
                else if (textM.tag == "3")
                {
                    textM.text = s[2].ToString();
                }
                else
                {
                    textM.text = s[3].ToString();
                }
            }
        }
    }
	void Update () {
		if(Time.realtimeSinceStartup - time > 3)
		{
			Destroy(this.gameObject);
		}
	}
}
